/*
 * Turns one CalculationResult into the values, conditions and tables of a template report's
 * default context, which the report template uses to fill in text and to show or hide its blocks.
 * The result given to the constructor is kept in a field and read only by InitalizeValues. That
 * method clears the default context and the context collection, then appends entries in a fixed
 * order, looking up every key in ResourceLookup by number. Most entries go through
 * Append...FromResult helpers. The private wrappers here attach the layer table and the compaction
 * factor text to DefaultContext. Optional sections depend on whether the result holds a key, and
 * each section adds its conditions in every branch, set to false when the section is absent.
 */
using System.Collections.Generic;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Reports;
using RoadBed.Report.Templates;
using Localization;
using Labels;
using StrengthReports;

namespace CalculationReports2
{
    /// <summary>
    /// Builds the calculation report. It uses the DefaultContext, Contexts and Append...FromResult
    /// members reached through its ReportValueHelpers base, and adds only the wiring for this kind
    /// of result.
    /// </summary>
    internal class CalculationReportBuilder : ReportValueHelpers
    {

        /// <summary>
        /// Only stores the result for a later InitalizeValues call; nothing is read or appended at
        /// construction time.
        /// </summary>
        public CalculationReportBuilder(CalculationResult result)
            : base()
        {
            m_CalculationResult = result;
        }

        /// <summary>
        /// Source of every value InitalizeValues appends. The constructor argument replaces the
        /// initializer's null, and InitalizeValues reads from it without checking for null.
        /// </summary>
        private CalculationResult m_CalculationResult = null;

        /// <summary>
        /// Instance shortcut that always writes the layer table into DefaultContext. The key, layer
        /// count, optional wear value and showTotal flag go through unchanged to the static
        /// AppendLayerTable.
        /// </summary>
        private void AppendLayers(CalculationResult result, string key, int layerNumber, double? wearValue, bool showTotal)
        {
            ReportValueHelpers.AppendLayerTable(DefaultContext, result, key, layerNumber, wearValue, showTotal);
        }

        /// <summary>
        /// Static so it can target any context. The caller chooses the context, and the instance
        /// wrapper below passes DefaultContext.
        /// </summary>
        private static void AppendCompactionFactor(TemplateReportBuilder.Context context, CalculationResult result, string key)
        {
            // A missing key reads as Undefined instead of failing, so the report still gets a text
            // for this key.
            GostP71244_CompactionFactor factor = result.GetValue<GostP71244_CompactionFactor>(key, GostP71244_CompactionFactor.Undefined);
            // ReportLabels turns the enum into text, which is stored under the same key the value
            // was read from.
            context.Values.AppendValue(key, ReportLabels.GostCompactionFactorText(factor));
        }

        /// <summary>
        /// Binds the static compaction helper to DefaultContext so InitalizeValues can call it like
        /// the other Append...FromResult helpers.
        /// </summary>
        private void AppendCompactionFactorFromResult(CalculationResult result, string key)
        {
            AppendCompactionFactor(DefaultContext, result, key);
        }

        #region Initialize Functions

        /// <summary>
        /// Fills DefaultContext from m_CalculationResult. After the flag check there is no early
        /// exit, so every section below is visited on each call, and each one adds its own values
        /// and conditions.
        /// </summary>
        protected override void InitalizeValues()
        {
            // When this ResourceLookup flag is set, the method returns before clearing.
            // DefaultContext and Contexts then keep whatever they already held, and nothing from
            // the result is added.
            if (ResourceLookup.IsFlagSet(4192))
                return;

            CalculationResult result = m_CalculationResult;

            // Both clears run before any append, so a second call starts from empty collections
            // instead of adding the same keys again on top of the previous run.
            DefaultContext.Clear();
            Contexts.Clear();

            // calculation
            AppendBoolValueFromResult(result, ResourceLookup.GetString(621370), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            AppendBoolValueFromResult(result, ResourceLookup.GetString(621422), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            AppendBoolValueFromResult(result, ResourceLookup.GetString(621474), ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);

            AppendBoolValueFromResult(result, ResourceLookup.GetString(621536), ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            AppendBoolValueFromResult(result, ResourceLookup.GetString(621594), ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            AppendBoolValueFromResult(result, ResourceLookup.GetString(621644), ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);

            AppendBoolValueFromResult(result, ResourceLookup.GetString(621698), ReportProperties.sFrostCalculationDone, ReportProperties.sFrostCalculationFailed);

            // The frost flag defaults to false, so a result without it takes the failure branch.
            bool frost = result.GetValue<bool>(ResourceLookup.GetString(621746), false);

            if (frost)
            {
                // On success the done text is a format string. It is filled with a value read with
                // default 0 and converted by FloatToStr with 2 as its digit argument.
                DefaultContext.Values.AppendValue(
                    ResourceLookup.GetString(621796),
                    string.Format(
                    ReportProperties.sDeformCalculationDone,
                    ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.GetString(621846), 0), 2)));
            }
            else
            {
                // The failure branch uses its own key lookup and the generic calculation-failed
                // text, with no number in it.
                DefaultContext.Values.AppendValue(ResourceLookup.GetString(621872), ReportProperties.sCalculationFailed);
            }

            // This section exists only when the result holds the key. Inside it, whether a second
            // key exists chooses between two complementary conditions.
            if (result.HasValue(ResourceLookup.GetString(621922)))
            {
                bool selectedF2 = result.HasValue(ResourceLookup.GetString(621972));

                // The extra string value is appended only in the selected case; otherwise its key
                // is never written to DefaultContext.
                if (selectedF2)
                    AppendStringValueFromResult(result, ResourceLookup.GetString(622014));

                // While the section is present, exactly one of these two conditions is true.
                DefaultContext.Conditions.Add(ResourceLookup.GetString(622056), selectedF2);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(622094), !selectedF2);
            }
            else
            {
                // Without the section, the two conditions are still added, as false, instead of
                // being left out.
                DefaultContext.Conditions.Add(ResourceLookup.GetString(622134), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(622174), false);
            }

            // Plain values copied from the result. The trailing integer is the digit count passed
            // to the helper: 2 here, and 3, 4 or 5 for some values further down.
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622212), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622236), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622264), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622288), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622324), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622392), 2);
            // Integer values are appended without a digit count.
            AppendIntValueFromResult(result, ResourceLookup.GetString(622432));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622474), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622528), 2);
            // Type-specific helpers for the non-numeric settings are mixed in with the numeric
            // ones from here on.
            AppendDrainageTypeFromResult(result, ResourceLookup.GetString(622552));
            AppendStringValueFromResult(result, ResourceLookup.GetString(622582));
            AppendStringValueFromResult(result, ResourceLookup.GetString(622608));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622634), 2);
            AppendCalculationOptionsFromResult(result, ResourceLookup.GetString(622678));
            AppendConstructionOptionsFromResult(result, ResourceLookup.GetString(622720));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622764), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(622782), 2);
            AppendLoadingDetailsFromResult(result, ResourceLookup.GetString(622808));
            // The intensity table helper takes two more keys besides its own.
            AppendIntensityTableFromResult(result, ResourceLookup.GetString(622826), ResourceLookup.GetString(622862), ResourceLookup.GetString(622914));
            AppendStripsFromResult(result, ResourceLookup.GetString(622952));
            AppendStripNumberFromResult(result, ResourceLookup.GetString(622968));
            AppendRegionDaysNumberFromResult(result, ResourceLookup.GetString(622996));
            AppendCategoryFromResult(result, ResourceLookup.GetString(623036));
            AppendRoadBedTypeFromResult(result, ResourceLookup.GetString(623056));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623084), 3);
            AppendIntValueFromResult(result, ResourceLookup.GetString(623090));
            AppendIntValueFromResult(result, ResourceLookup.GetString(623096));
            AppendIntValueFromResult(result, ResourceLookup.GetString(623106));
            AppendZoneFromResult(result, ResourceLookup.GetString(623130));
            AppendTerraTypeFromResult(result, ResourceLookup.GetString(623142));
            AppendReliefTypeFromResult(result, ResourceLookup.GetString(623166));
            AppendEarthBedTypeFromResult(result, ResourceLookup.GetString(623192));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623224), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623254), 2);
            AppendStringValueFromResult(result, ResourceLookup.GetString(623290));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623316), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623350), 2);
            AppendArrangementsTypeFromResult(result, ResourceLookup.GetString(623388));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623416), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623460), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623504), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623542), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623566), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623604), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623652), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623680), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623706), 2);
            // This condition only reflects whether the key exists in the result; its value is
            // never read.
            DefaultContext.Conditions.Add(ResourceLookup.GetString(623736), result.HasValue(ResourceLookup.GetString(623760)));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623798), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623822), 2);
            AppendCrossRoadTypeFromResult(result, ResourceLookup.GetString(623860));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623894), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623932), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(623964), 2);
            // The compaction factor goes through the local wrapper, so a missing value is shown as
            // the text for Undefined.
            AppendCompactionFactorFromResult(result, ResourceLookup.GetString(623992));
            AppendConstructionTypeFromResult(result, ResourceLookup.GetString(624030));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624068), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624088), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624108), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624132), 2);

            // Read once with default 0 and reused by the frost layer table further down. Zero or a
            // negative height counts as no protective layer.
            double protectedLayerHeight = result.GetValue<double>(ResourceLookup.GetString(624154), 0);
            if (protectedLayerHeight > 0)
            {
                // The height value is appended only when it is positive, and the condition is true
                // only in that case.
                AppendFloatValueFromResult(result, ResourceLookup.GetString(624188), 2);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(624222), true);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.GetString(624264), false);
            }

            // A missing count reads as 0 and is passed unchanged to the layer table.
            int layerNumber = result.GetValue<int>(ResourceLookup.GetString(624306), 0);

            // The layer list defaults to null; a null list and an empty list are treated the same.
            IList<MaterialParametersLayer> layers = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.GetString(624342), null);
            if (layers != null && layers.Count > 0)
            {
                // Options are read only when layers exist. Each condition tests one flag by
                // masking: ProtectiveLayer|AdditionalLayer sets both true, while ProtectiveLayer
                // alone sets only the first.
                ConstructionOptions options = result.GetValue<ConstructionOptions>(ResourceLookup.GetString(624372), default(ConstructionOptions));
                DefaultContext.Conditions.Add(ResourceLookup.GetString(624416), (options & ConstructionOptions.ProtectiveLayer) == ConstructionOptions.ProtectiveLayer);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(624446), (options & ConstructionOptions.AdditionalLayer) == ConstructionOptions.AdditionalLayer);
            }
            else
            {
                // With no layers, both option conditions are false whatever the options hold.
                DefaultContext.Conditions.Add(ResourceLookup.GetString(624480), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(624510), false);
            }

            // The layer table is appended on every run, whether or not the list above was empty.
            // No wear value is passed and showTotal is true.
            AppendLayers(result, ResourceLookup.GetString(624544), layerNumber, null, true);

            AppendFloatValueFromResult(result, ResourceLookup.GetString(624574), 2);
            // This value and a few others below (4 or 5 digits) use more digits than the usual 2.
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624602), 5);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624630), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624694), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624726), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624760), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624808), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624832), 4);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624856), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624880), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(624924), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625002), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625064), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625136), 5);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625174), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625204), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625234), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625262), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625306), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625326), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625366), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625440), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625498), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625566), 5);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625600), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625626), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625650), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625676), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625716), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625770), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625792), 2);
            AppendIntValueFromResult(result, ResourceLookup.GetString(625820));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625846), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625890), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625936), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(625972), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626022), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626102), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626144), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626208), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626280), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626306), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626338), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626368), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626392), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626414), 2);
            // Strength table for the main structure; a second one follows in the success path of
            // the next section.
            AppendStrengthTableFromResult(result, ResourceLookup.GetString(626436));
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626464), 3);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626490), 3);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626514), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626544), 3);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626568), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626596), 2);
            AppendFloatValueFromResult(result, ResourceLookup.GetString(626622), 3);

            // Optional section whose shape repeats below. The section key shows the calculation
            // has a result, and a second key marks failure.
            if (result.HasValue(ResourceLookup.GetString(626652)))
            {
                // Failure is signalled by the presence of the key, not by its value.
                bool failed = result.HasValue(ResourceLookup.GetString(626704));
                if (failed)
                {
                    // Failure path: only the error text is appended and the condition is set to
                    // false. None of the tables in the other branch are built.
                    AppendStringValueFromResult(result, ResourceLookup.GetString(626748));
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(626792), false);
                }
                else
                {
                    // Success path: the condition is set to true, then rutting and strength tables
                    // and a few scalar values follow.
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(626834), true);
                    AppendRuttingTableFromResult(result, ResourceLookup.GetString(626876), ResourceLookup.GetString(626906));
                    AppendStrengthTableFromResult(result, ResourceLookup.GetString(626936));
                    AppendFloatValueFromResult(result, ResourceLookup.GetString(626980), 3);
                    AppendFloatValueFromResult(result, ResourceLookup.GetString(627008), 2);
                    AppendIntValueFromResult(result, ResourceLookup.GetString(627030));
                    AppendFloatValueFromResult(result, ResourceLookup.GetString(627052), 2);
                    AppendFloatValueFromResult(result, ResourceLookup.GetString(627076), 2);
                }
                // Added after either branch, so the failure flag is always present as a condition
                // whenever the section exists.
                DefaultContext.Conditions.Add(ResourceLookup.GetString(627102), failed);
            }
            else
            {
                // Without the section, both conditions are added as false.
                DefaultContext.Conditions.Add(ResourceLookup.GetString(627142), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(627182), false);
            }

            // A second section of the same shape, whose success path also builds a layer table row
            // by row.
            if (result.HasValue(ResourceLookup.GetString(627224)))
            {
                bool failed = result.HasValue(ResourceLookup.GetString(627270));
                if (failed)
                {
                    AppendStringValueFromResult(result, ResourceLookup.GetString(627308));
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(627352), false);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(627388), true);
                    AppendFloatValueFromResult(result, ResourceLookup.GetString(627424), 1);
                    AppendFloatValueFromResult(result, ResourceLookup.GetString(627444), 2);

                    // This is a separate layer list from the one read above. A null or empty list
                    // skips this table but not the rutting table after it.
                    IList<MaterialParametersLayer> frostLayers = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.GetString(627462), null);
                    if (frostLayers != null && frostLayers.Count > 0)
                    {
                        // Three column keys; the second argument is the layer count plus one.
                        TemplateReportBuilder.SimpleRepeatContainer table = new TemplateReportBuilder.SimpleRepeatContainer(
                            new string[] { ResourceLookup.GetString(627492), ResourceLookup.GetString(627532), ResourceLookup.GetString(627556) },
                            frostLayers.Count + 1);

                        // The protective row appears only when the height read earlier is
                        // positive, the same test that set the earlier condition.
                        if (protectedLayerHeight > 0)
                        {
                            table.AppendValues(new string[] {
                                ResourceLookup.GetString(627584),
                                ReportProperties.sProtecetedLayer,
                                ValueConverter.FloatToStr(protectedLayerHeight, 2) });
                        }

                        // The wear row is always present, and its stored value is scaled by 0.1: a
                        // stored 35 is shown as 3.5 with two digits, and a missing value shows 0.
                        table.AppendValues(new string[] {
                            ResourceLookup.GetString(627590),
                            ReportProperties.sWearAdditionalLayer,
                            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.GetString(627596), 0) * 0.1, 2) });

                        // One row per layer, numbered from 1, with caption and height. Two layers
                        // give rows 1 and 2 after the fixed rows.
                        for (int i = 0; i < frostLayers.Count; i++)
                        {
                            MaterialParametersLayer layer = frostLayers[i];
                            table.AppendValues(new string[] {
                                (i + 1).ToString(),
                                layer.Caption,
                                ValueConverter.FloatToStr(layer.Height, 2) });
                        }

                        // The table is added only when there are layers; otherwise no table is
                        // stored under this key.
                        DefaultContext.Tables.Add(ResourceLookup.GetString(627614), table);
                    }

                    AppendRuttingTableFromResult(result, ResourceLookup.GetString(627640), ResourceLookup.GetString(627664));
                }
                DefaultContext.Conditions.Add(ResourceLookup.GetString(627688), failed);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.GetString(627722), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(627756), false);
            }

            // Missing options read as default(LoadingOptions). The text is appended whatever flags
            // are set.
            LoadingOptions loading = result.GetValue<LoadingOptions>(ResourceLookup.GetString(627792), default(LoadingOptions));
            DefaultContext.Values.AppendValue(ResourceLookup.GetString(627826), ReportLabels.LoadingOptionsText(loading));

            // Each flag is tested by masking, so combinations work. Dynamic|Static makes both
            // conditions below false, Dynamic alone makes only the second true, and neither flag
            // makes only the first true.
            bool dynamicLoading = (loading & LoadingOptions.Dynamic) == LoadingOptions.Dynamic;
            bool staticLoading = (loading & LoadingOptions.Static) == LoadingOptions.Static;
            DefaultContext.Conditions.Add(ResourceLookup.GetString(627896), !dynamicLoading && !staticLoading);
            DefaultContext.Conditions.Add(ResourceLookup.GetString(627958), !staticLoading && dynamicLoading);
            // These two conditions are always false here.
            DefaultContext.Conditions.Add(ResourceLookup.GetString(628000), false);
            DefaultContext.Conditions.Add(ResourceLookup.GetString(628056), false);

            // Each of these three conditions mirrors whether a key is present: true when the
            // result has it, false otherwise.
            if (result.HasValue(ResourceLookup.GetString(628092)))
                DefaultContext.Conditions.Add(ResourceLookup.GetString(628144), true);
            else
                DefaultContext.Conditions.Add(ResourceLookup.GetString(628186), false);

            if (result.HasValue(ResourceLookup.GetString(628228)))
                DefaultContext.Conditions.Add(ResourceLookup.GetString(628280), true);
            else
                DefaultContext.Conditions.Add(ResourceLookup.GetString(628322), false);

            if (result.HasValue(ResourceLookup.GetString(628364)))
                DefaultContext.Conditions.Add(ResourceLookup.GetString(628426), true);
            else
                DefaultContext.Conditions.Add(ResourceLookup.GetString(628478), false);

            // In this section the failure and success conditions are exact complements.
            if (result.HasValue(ResourceLookup.GetString(628530)))
            {
                bool failed = result.HasValue(ResourceLookup.GetString(628588));
                if (failed)
                    AppendStringValueFromResult(result, ResourceLookup.GetString(628638));

                DefaultContext.Conditions.Add(ResourceLookup.GetString(628688), failed);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(628734), !failed);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.GetString(628782), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(628830), false);
            }

            if (result.HasValue(ResourceLookup.GetString(628876)))
            {
                bool failed = result.HasValue(ResourceLookup.GetString(628926));
                if (failed)
                    AppendStringValueFromResult(result, ResourceLookup.GetString(628968));

                // Here the failure condition is added before the branch; the three conditions that
                // follow are all false on failure.
                DefaultContext.Conditions.Add(ResourceLookup.GetString(629010), failed);

                if (failed)
                {
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(629078), false);
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(629118), false);
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(629168), false);
                }
                else
                {
                    // A missing flag reads as true, so by default the second condition is the one
                    // set to true.
                    bool needCalculated = result.GetValue<bool>(ResourceLookup.GetString(629258), true);
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(629284), !needCalculated);
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(629324), needCalculated);

                    // Both prices default to 0, so missing prices make the condition true. Price
                    // 1500 with price_ap 0 gives true, while price_ap 200 or a negative price
                    // gives false.
                    double price = result.GetValue<double>(ResourceLookup.GetString(629374), 0);
                    double price_ap = result.GetValue<double>(ResourceLookup.GetString(629418), 0);
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(629462), (price >= 0) && (price_ap <= 0));
                }
            }
            else
            {
                // The absent section adds four conditions, all false: the failure flag and the
                // three that depend on it.
                DefaultContext.Conditions.Add(ResourceLookup.GetString(629552), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(629590), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(629630), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(629680), false);
            }

            // Same shape as the previous section, plus a limit that chooses between two display
            // cases.
            if (result.HasValue(ResourceLookup.GetString(629770)))
            {
                bool failed = result.HasValue(ResourceLookup.GetString(629824));
                if (failed)
                    AppendStringValueFromResult(result, ResourceLookup.GetString(629870));

                DefaultContext.Conditions.Add(ResourceLookup.GetString(629916), failed);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(629958), !failed);

                // On failure, all four dependent conditions are false.
                if (failed)
                {
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(630002), false);
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(630094), false);
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(630186), false);
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(630260), false);
                }
                else
                {
                    // The limit defaults to 0, and 10 or more selects the third condition. A limit
                    // of 12 sets it true, while 9.5 or a missing limit goes on to the
                    // crossing-type test.
                    double limit = result.GetValue<double>(ResourceLookup.GetString(630354), 0);
                    if (limit >= 10)
                    {
                        DefaultContext.Conditions.Add(ResourceLookup.GetString(630392), false);
                        DefaultContext.Conditions.Add(ResourceLookup.GetString(630484), false);
                        DefaultContext.Conditions.Add(ResourceLookup.GetString(630576), true);
                    }
                    else
                    {
                        DefaultContext.Conditions.Add(ResourceLookup.GetString(630650), false);
                        // A missing crossing type defaults to Regulated, so the regulated block is
                        // shown when the result does not say otherwise.
                        // CrossRoadType's values under another model version's names: Regulated is Splayed.
                        CrossRoadType crossRoad = result.GetValue<CrossRoadType>(ResourceLookup.GetString(630724), CrossRoadType.Splayed);
                        // The first condition is true only for Splayed; the next one is true only
                        // for default(CrossRoadType), the enum's zero value.
                        DefaultContext.Conditions.Add(ResourceLookup.GetString(630758), crossRoad == CrossRoadType.Splayed);
                        DefaultContext.Conditions.Add(ResourceLookup.GetString(630850), crossRoad == default(CrossRoadType));
                    }

                    // The price condition is computed as in the previous section, from its own
                    // keys and in either limit branch.
                    double price = result.GetValue<double>(ResourceLookup.GetString(630942), 0);
                    double price_ap = result.GetValue<double>(ResourceLookup.GetString(630986), 0);
                    DefaultContext.Conditions.Add(ResourceLookup.GetString(631030), (price >= 0) && (price_ap <= 0));
                }
            }
            else
            {
                // The absent section adds six conditions, all false.
                DefaultContext.Conditions.Add(ResourceLookup.GetString(631124), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(631168), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(631210), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(631302), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(631394), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(631468), false);
            }

            // Last section: failure and success are complements while it is present, and both are
            // false when it is absent.
            if (result.HasValue(ResourceLookup.GetString(631562)))
            {
                bool failed = result.HasValue(ResourceLookup.GetString(631610));
                if (failed)
                    AppendStringValueFromResult(result, ResourceLookup.GetString(631650));

                DefaultContext.Conditions.Add(ResourceLookup.GetString(631690), failed);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(631726), !failed);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.GetString(631764), false);
                DefaultContext.Conditions.Add(ResourceLookup.GetString(631800), false);
            }
        }

        #endregion
    }
}
