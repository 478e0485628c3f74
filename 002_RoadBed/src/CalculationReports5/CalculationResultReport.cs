/*
 * Fills a report's default context from one CalculationResult with formatted values, tables and
 * boolean conditions, each read by key. InitalizeValues clears the default context and the context
 * list, then works through the result in a fixed order. Most entries go through inherited
 * Append...FromResult helpers. This class adds a per-layer table, a layered block table built row
 * by row from per-layer result items, and a compaction factor text. Three values computed early
 * (reinforceLayer, wearValue and roadBedView) are passed to the later table builders, so the
 * reinforcement block must run before them.
 */
namespace CalculationReports5
{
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
    using static RoadBed.Report.Templates.TemplateReportBuilder;

    /// <summary>
    /// Stores a CalculationResult in the constructor and reads nothing until InitalizeValues runs.
    /// Static helpers take the target Context as a parameter, and the instance overloads always
    /// pass DefaultContext.
    /// </summary>
    class CalculationResultReport : StrengthReports.ReportValueHelpers
    {
        /// <summary>
        /// The only source read by InitalizeValues. The constructor does not check it for null.
        /// </summary>
        CalculationResult calculationResult;

        /// <summary>
        /// Forwards every argument unchanged to AppendLayerTable with DefaultContext as the target.
        /// wearValue and roadBedView must already be settled by InitalizeValues before this call.
        /// </summary>
        void AppendLayerValues(CalculationResult result, string valuePrefix, int reinforceLayer, double? wearValue, bool roadBedView)
        {
            AppendLayerTable(this.DefaultContext, result, valuePrefix, reinforceLayer, wearValue, roadBedView);
        }

        /// <summary>
        /// Only stores the result. All reading and formatting happens later in InitalizeValues.
        /// </summary>
        public CalculationResultReport(CalculationResult result)
            : base()
        {
            this.calculationResult = result;
        }

        /// <summary>
        /// Builds one row per entry of the material-layer list under _5. Each row's criterion and
        /// value cells hold, joined by newlines, the items from the list under
        /// layeredBlockValuesName that belong to that layer and whose Cryteria is in ConditionKeys.
        /// The finished table is sorted and added under layeredBlockValuesName.
        /// </summary>
        static void AppendLayeredBlockTable(Context context, CalculationResult result, string layeredBlockValuesName, string wideBlocksValuesName, double? wearValue, bool roadBedView)
        {
            // Passes null as the fallback, so a missing list is caught by the check below.
            var curingWeight = result.GetValue(layeredBlockValuesName, default(IList<ResultCalculationItem>));

            var layerParams = result.GetValue(Keys.kOwner._5, default(IList<MaterialParametersLayer>));

            // If either list is missing, the method adds no table at all, so the context holds no
            // entry under this key.
            if (curingWeight == null || layerParams == null)
            {
                return;
            }

            // Nine column keys. Their order must match the nine cells built for rowValues further
            // down, position by position.
            var repeatRow = new[] { Keys.kOwner._6, Keys.kOwner._7, Keys.kOwner._8, Keys.kOwner._9, Keys.kOwner._10, Keys.kOwner._11, Keys.kOwner._12, Keys.kOwner._13, Keys.kOwner._14 };
                // The container is sized to the number of layers, and one row is appended per
                // layer in the loop.
                var container = new SimpleRepeatContainer(repeatRow, layerParams.Count);
            for (int layerIndex = 0; layerIndex < layerParams.Count; layerIndex++) 
            {
                MaterialParametersLayer layer = layerParams[layerIndex];
                // Six accumulators, one per multiline cell. nameStr's length is later used to test
                // whether an item has already been written for this layer.
                string nameStr = string.Empty;
                string minStr = string.Empty;
                string realStr = string.Empty;
                string kprStr = string.Empty;
                string kproStr = string.Empty;
                string kzapStr = string.Empty;
                // Scans the whole item list again for every layer, so the work is layers × items.
                // Matching items keep their list order inside a cell.
                for (int resultIndex = 0; resultIndex < curingWeight.Count; resultIndex++) 
                {
                    ResultCalculationItem item = curingWeight[resultIndex];

                    // Both parts must hold. The item's LayerIndex must equal this layer's 0-based
                    // position, and its criterion must be one of the listed condition keys.
                    bool applyRule = item.LayerIndex == layerIndex && StrengthReports.ReportValueHelpers.ConditionKeys.Contains(item.Cryteria);

                    if (!applyRule)
                    {
                        continue;
                    }

                    // A newline goes into all six cells before every matching item after the
                    // first, so line k of each cell describes the same item. Example: items A and
                    // B give nameStr "A⏎B" and minStr "minA⏎minB".
                    if (nameStr.Length > 0)
                    {
                        nameStr += Environment.NewLine;
                        minStr += Environment.NewLine;
                        realStr += Environment.NewLine;
                        kprStr += Environment.NewLine;
                        kproStr += Environment.NewLine;
                        kzapStr += Environment.NewLine;
                    }

                    nameStr += Labels.ReportLabels.ReportSectionName(item.Cryteria);
                    // These values are joined by string concatenation, so each uses its own
                    // default string conversion. No FloatToStr rounding is applied here, unlike
                    // the height column.
                    minStr += item.MinValue;
                    realStr += item.RealValue;
                    kprStr += item.Kpr;
                    kproStr += item.Kprtr;
                    kzapStr += item.Kzap;
                }

                // Only the first layer (index 0) gets the wear value added, and only when
                // wearValue has a value. Example: height 5 and wear 2 give 7. wearValue is null
                // when there is no reinforcement list or when ExcavateA is set.
                double height = layerIndex == 0 && wearValue.HasValue ? (layer.Height + wearValue.Value) : layer.Height;

                // The first cell is the 1-based layer number, so index 0 shows as "1". Height is
                // formatted with 0 decimal places.
                var rowValues = new[] { (layerIndex + 1).ToString(), layer.Caption, ValueConverter.FloatToStr(height, 0), nameStr, minStr, realStr, kprStr, kproStr, kzapStr };

                    // A geosynthetic layer always has its height cell replaced by the _15 value.
                    // This check comes first, so it wins even for the last layer.
                    if (layer.Material is RoadBedGeosynthetics)
                    {
                        rowValues[2] = Keys.kOwner._15;
                    }
                    else
                    {
                        // In roadBedView, the last layer's height cell is replaced by the _16
                        // value. roadBedView is false only when the AdditionalLayer flag was set.
                        if (roadBedView && layerIndex == (layerParams.Count - 1))
                        {
                            rowValues[2] = Keys.kOwner._16;
                        }
                    }

                    // Rows are appended in layer order, but the final order comes from the sort
                    // below.
                    container.AppendValues(rowValues);
            }

            // Sorting runs once, after every row has been added. The displayed order depends on
            // this comparer, not on the layer index.
            container.Sort(StrengthReports.ReportValueHelpers.SortOrderComparer.Ascending);
            // The table is stored under the same key as the item list it was built from.
            context.Tables.Add(layeredBlockValuesName, container);
        }

        /// <summary>
        /// Reads the factor from the result, using the value cast from 4 as the fallback when the
        /// key is missing. It then stores the label text for that value under the same key.
        /// </summary>
        static void AppendCompactionFactor(Context context, CalculationResult result, string coefficientName)
        {
            CompactionFactor value = result.GetValue(coefficientName, (CompactionFactor)4);
            context.Values.AppendValue(coefficientName, Labels.ReportLabels.CompactionFactorExtendedText(value));
        }

        /// <summary>
        /// Instance overload that always writes into DefaultContext.
        /// </summary>
        void AppendCompactionFactor(CalculationResult result, string coefficientName)
        {
            AppendCompactionFactor(this.DefaultContext, result, coefficientName);
        }

        /// <summary>
        /// Rebuilds every value, table and condition from the stored result. The two Clear calls
        /// come first, so a repeated run starts from empty contexts instead of adding to entries
        /// from an earlier run.
        /// </summary>
        protected override void InitalizeValues()
        {
            var result = this.calculationResult;

            DefaultContext.Clear();
            this.Contexts.Clear();

            // Each flag is written as one of two texts. These lines use three text pairs: general
            // calculation, drainage and frost.
            this.AppendBoolValueFromResult(result, Keys.kOwner._17, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._18, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._19, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._20, ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._21, ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._22, ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._23, ReportProperties.sFrostCalculationDone, ReportProperties.sFrostCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._24, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._25, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._26, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._27, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            this.AppendBoolValueFromResult(result, Keys.kOwner._28, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            // The number argument is the count of decimal places. Most fields use 2; a few use 3,
            // 4 or 5.
            this.AppendFloatValueFromResult(result, Keys.kOwner._29, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._30, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._31, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._32, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._33, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._34, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._35, 3);
            this.AppendIntValueFromResult(result, Keys.kOwner._36);
            this.AppendFloatValueFromResult(result, Keys.kOwner._37, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._38, 2);
            // Typed helpers that turn enum or option values from the result into report text, each
            // under the key given.
            this.AppendDrainageTypeFromResult(result, Keys.kOwner._39);
            this.AppendStringValueFromResult(result, Keys.kOwner._40);
            this.AppendStringValueFromResult(result, Keys.kOwner._41);
            this.AppendFloatValueFromResult(result, Keys.kOwner._42, 2);
            this.AppendCalculationOptionsFromResult(result, Keys.kOwner._43);
            this.AppendConstructionOptionsFromResult(result, Keys.kOwner._44);
            this.AppendFloatValueFromResult(result, Keys.kOwner._45, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._46, 2);
            this.AppendLoadingDetailsFromResult(result, Keys.kOwner._47);
            // One intensity table is assembled from three result keys.
            this.AppendIntensityTableFromResult(result, Keys.kOwner._48, Keys.kOwner._49, Keys.kOwner._50);
            this.AppendStripsFromResult(result, Keys.kOwner._51);
            this.AppendStripNumberFromResult(result, Keys.kOwner._52);
            this.AppendRegionDaysNumberFromResult(result, Keys.kOwner._53);
            this.AppendCategoryFromResult(result, Keys.kOwner._54);
            this.AppendRoadBedTypeFromResult(result, Keys.kOwner._55);
            this.AppendFloatValueFromResult(result, Keys.kOwner._56, 3);
            this.AppendIntValueFromResult(result, Keys.kOwner._57);
            this.AppendIntValueFromResult(result, Keys.kOwner._58);
            this.AppendIntValueFromResult(result, Keys.kOwner._59);
            this.AppendZoneFromResult(result, Keys.kOwner._60);
            this.AppendTerraTypeFromResult(result, Keys.kOwner._61);
            this.AppendReliefTypeFromResult(result, Keys.kOwner._62);
            this.AppendEarthBedTypeFromResult(result, Keys.kOwner._63);
            this.AppendFloatValueFromResult(result, Keys.kOwner._64, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._65, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._66, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._67, 2);
            this.AppendArrangementsTypeFromResult(result, Keys.kOwner._68);
            this.AppendFloatValueFromResult(result, Keys.kOwner._69, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._70, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._71, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._72, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._73, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._74, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._75, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._76, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._77, 2);
            // The condition depends on whether _79 is present in the result, not on its value.
            DefaultContext.Conditions.Add(Keys.kOwner._78, result.HasValue(Keys.kOwner._79));
            this.AppendFloatValueFromResult(result, Keys.kOwner._80, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._81, 2);
            this.AppendCrossRoadTypeFromResult(result, Keys.kOwner._82);
            this.AppendFloatValueFromResult(result, Keys.kOwner._83, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._84, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._85, 2);
            this.AppendCompactionFactor(result, Keys.kOwner._86);
            this.AppendConstructionTypeFromResult(result, Keys.kOwner._87);
            // Passes 0 as the fallback. Because 0 fails the "> 0" test below, a missing value
            // means no reinforcing layer. The same value is also passed to the layer table.
            var reinforceLayer = result.GetValue(Keys.kOwner._88, 0);

            // Stays null unless the reinforcement list is non-empty and ExcavateA is not set. In
            // that case it is read with a 0.0 fallback, so the first layer then gets +0.0 even
            // when no wear is stored.
            double? wearValue = null;

            // True by default. Set to false only in the AdditionalLayer branch. Both table
            // builders receive it, and it controls the last-layer height cell in the block table.
            var roadBedView = true;

            // A null or empty list takes the else branch at the end of this block, which only adds
            // false conditions.
            var reinforcement = result.GetValue(Keys.kOwner._89, default(IList<MaterialParametersLayer>));

            if (reinforcement != null && reinforcement.Count > 0)
            {
                // Uses OnSubGrade as the fallback. Every flag test here has the form (x & flag) ==
                // flag, so it holds only when all bits of that flag are set.
                var construction = result.GetValue(Keys.kOwner._90, ConstructionOptions.OnSubGrade);

                if ((construction & ConstructionOptions.AdditionalLayer) != ConstructionOptions.AdditionalLayer)
                {
                    // The index must fall strictly between 0 and Count. Example: with 4 layers,
                    // indices 1, 2 and 3 give true, while 0 or 4 give false.
                    bool reinforcingLayerExists = reinforceLayer > 0 && reinforceLayer < reinforcement.Count;

                    DefaultContext.Conditions.Add(Keys.kOwner._91, reinforcingLayerExists);

                    // Either the reinforcement text or an empty string is written, so this branch
                    // always leaves an entry under _92.
                    DefaultContext.Values.AppendValue(Keys.kOwner._92, reinforcingLayerExists
                            ? RoadBed.Reports.ReportProperties.sReinforcementStr
                            : string.Empty);
                }
                else
                {
                    // When AdditionalLayer is set, the reinforcement condition and text are forced
                    // off, and the last-layer height replacement is turned off through
                    // roadBedView.
                    DefaultContext.Conditions.Add(Keys.kOwner._93, false);
                    DefaultContext.Values.AppendValue(Keys.kOwner._94, string.Empty);

                    roadBedView = false;
                }

                // ExcavateA fixes these three conditions. It also leaves wearValue null and skips
                // the two values appended in the else branch.
                if ((construction & ConstructionOptions.ExcavateA) == ConstructionOptions.ExcavateA)
                {
                    DefaultContext.Conditions.Add(Keys.kOwner._95, true);
                    DefaultContext.Conditions.Add(Keys.kOwner._96, false);
                    DefaultContext.Conditions.Add(Keys.kOwner._97, false);
                }
                else
                {
                    // The wear value is read only on this path, with 0.0 as the fallback.
                    wearValue = result.GetValue(Keys.kOwner._410, 0.0);

                    DefaultContext.Conditions.Add(Keys.kOwner._98, false);

                    // Exactly one of _99 and _100 is true, chosen by whether all PlaceD bits are
                    // set.
                    var placeD = (construction & ConstructionOptions.PlaceD) == ConstructionOptions.PlaceD;
                    DefaultContext.Conditions.Add(Keys.kOwner._99, !placeD);
                    DefaultContext.Conditions.Add(Keys.kOwner._100, placeD);

                    this.AppendFloatValueFromResult(result, Keys.kOwner._101, 2);
                    this.AppendFloatValueFromResult(result, Keys.kOwner._102, 2);
                }
            }
            else
            {
                // Without reinforcement layers, four conditions are false. wearValue stays null,
                // roadBedView stays true, and _101 and _102 are not appended.
                DefaultContext.Conditions.Add(Keys.kOwner._103, false);
                DefaultContext.Conditions.Add(Keys.kOwner._104, false);
                DefaultContext.Conditions.Add(Keys.kOwner._105, false);
                DefaultContext.Conditions.Add(Keys.kOwner._106, false);
            }

            // Must follow the reinforcement block above, since it reads the reinforceLayer,
            // wearValue and roadBedView settled there.
            this.AppendLayerValues(result, Keys.kOwner._107, reinforceLayer, wearValue, roadBedView);

            this.AppendFloatValueFromResult(result, Keys.kOwner._108, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._109, 5);
            this.AppendFloatValueFromResult(result, Keys.kOwner._110, 2);

            this.AppendFloatValueFromResult(result, Keys.kOwner._111, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._112, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._113, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._114, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._115, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._116, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._117, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._118, 2);

            this.AppendFloatValueFromResult(result, Keys.kOwner._119, 5);
            this.AppendFloatValueFromResult(result, Keys.kOwner._120, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._121, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._122, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._123, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._124, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._125, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._126, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._127, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._128, 2);

            this.AppendFloatValueFromResult(result, Keys.kOwner._129, 5);
            this.AppendFloatValueFromResult(result, Keys.kOwner._130, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._131, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._132, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._133, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._134, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._135, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._136, 2);
            this.AppendIntValueFromResult(result, Keys.kOwner._138);
            this.AppendFloatValueFromResult(result, Keys.kOwner._139, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._140, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._141, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._142, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._143, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._144, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._145, 2);

            this.AppendFloatValueFromResult(result, Keys.kOwner._146, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._147, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._148, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._149, 2);

            // Appends a deformation table and a sum table, each built from the result list under
            // its key.
            this.AppendDeformTableFromResult(result, Keys.kOwner._152);
            this.AppendSummTableFromResult(result, Keys.kOwner._153);
            this.AppendFloatValueFromResult(result, Keys.kOwner._154, 3);

            this.AppendFloatValueFromResult(result, Keys.kOwner._155, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._156, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._157, 2);

            this.AppendFloatValueFromResult(result, Keys.kOwner._158, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._159, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._160, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._161, 2);

            // Passes the default (no flags) as the fallback, so GeosynteticsUnderSubgrade tests
            // false when options are missing. The same options are reused for the second
            // geosynthetic block below.
            var options = result.GetValue(Keys.kOwner._165, default(CalculationOptions));
            var geosyntheticValues = result.GetValue(Keys.kOwner._166, (GeosynteticValues)null);

            // When values exist, one table kind receives them and the other kind is called with
            // null under a different key, chosen by the GeosynteticsUnderSubgrade flag. When no
            // values exist, both kinds are called with null.
            if (geosyntheticValues != null)
            {
                if ((options & CalculationOptions.GeosynteticsUnderSubgrade) == CalculationOptions.GeosynteticsUnderSubgrade)
                {
                    AppendGeosyntheticTables(this.DefaultContext, geosyntheticValues, Keys.kOwner._167);
                    AppendGeosyntheticSimpleTables(this.DefaultContext, null, Keys.kOwner._168);
                }
                else
                {
                    AppendGeosyntheticSimpleTables(this.DefaultContext, geosyntheticValues, Keys.kOwner._169);
                    AppendGeosyntheticTables(this.DefaultContext, null, Keys.kOwner._170);
                }
            }
            else
            {
                AppendGeosyntheticTables(this.DefaultContext, null, Keys.kOwner._171);
                AppendGeosyntheticSimpleTables(this.DefaultContext, null, Keys.kOwner._172);
            }

            this.AppendFloatValueFromResult(result, Keys.kOwner._173, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._174, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._175, 2);

            this.AppendFloatValueFromResult(result, Keys.kOwner._176, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._177, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._178, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._179, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._180, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._181, 2);

            // Builds a condition from the bool stored in the result by comparing it with true,
            // using the two keys given.
            this.AddEqualityConditionFromResult<bool>(result, Keys.kOwner._182, Keys.kOwner._183, true);
            this.AppendFloatValueFromResult(result, Keys.kOwner._184, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._185, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._186, 2);

            this.AppendIntValueFromResult(result, Keys.kOwner._187);
            this.AppendIntValueFromResult(result, Keys.kOwner._188);

            this.AppendFloatValueFromResult(result, Keys.kOwner._189, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._190, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._191, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._192, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._193, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._194, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._195, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._196, 2);

            this.AppendFloatValueFromResult(result, Keys.kOwner._197, 4);
            this.AppendFloatValueFromResult(result, Keys.kOwner._198, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._199, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._200, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._201, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._202, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._203, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._204, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._205, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._411, 2);

            // Presence test again: the condition reflects whether _207 exists, not what it holds.
            DefaultContext.Conditions.Add(Keys.kOwner._206, result.HasValue(Keys.kOwner._207));
            this.AppendFloatValueFromResult(result, Keys.kOwner._208, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._209, 2);

            this.AppendFloatValueFromResult(result, Keys.kOwner._210, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._211, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._212, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._213, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._412, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._413, 3);
            this.AppendDeformTableFromResult(result, Keys.kOwner._214);
            this.AppendSummTableFromResult(result, Keys.kOwner._215);

            this.AddEqualityConditionFromResult<bool>(result, Keys.kOwner._216, Keys.kOwner._217, true);
            this.AppendFloatValueFromResult(result, Keys.kOwner._218, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._219, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._220, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._221, 4);

            this.AppendFloatValueFromResult(result, Keys.kOwner._222, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._223, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._224, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._225, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._226, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._227, 2);
            this.AppendDeformTableFromResult(result, Keys.kOwner._228);

            this.AppendFloatValueFromResult(result, Keys.kOwner._229, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._230, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._231, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._232, 3);

            this.AppendFloatValueFromResult(result, Keys.kOwner._233, 2);

            // Reuses the variable for a second geosynthetic set under _234. It is dispatched with
            // the same options and the same rules as the first set.
            geosyntheticValues = result.GetValue(Keys.kOwner._234, (GeosynteticValues)null);

            if (geosyntheticValues != null)
            {
                if ((options & CalculationOptions.GeosynteticsUnderSubgrade) == CalculationOptions.GeosynteticsUnderSubgrade)
                {
                    AppendGeosyntheticTables(this.DefaultContext, geosyntheticValues, Keys.kOwner._235);
                    AppendGeosyntheticSimpleTables(this.DefaultContext, null, Keys.kOwner._236);
                }
                else
                {
                    AppendGeosyntheticSimpleTables(this.DefaultContext, geosyntheticValues, Keys.kOwner._237);
                    AppendGeosyntheticTables(this.DefaultContext, null, Keys.kOwner._238);
                }
            }
            else
            {
                AppendGeosyntheticTables(this.DefaultContext, null, Keys.kOwner._239);
                AppendGeosyntheticSimpleTables(this.DefaultContext, null, Keys.kOwner._240);
            }

            this.AppendFloatValueFromResult(result, Keys.kOwner._241, 3);
            this.AppendFloatValueFromResult(result, Keys.kOwner._242, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._243, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._244, 2);

            // Each displacement call takes a pair of keys and adds tables built from the result
            // under them.
            this.AppendDisplacementTables(result, Keys.kOwner._245, Keys.kOwner._246);
            this.AppendFloatValueFromResult(result, Keys.kOwner._247, 2);

            this.AppendDisplacementTables(result, Keys.kOwner._248, Keys.kOwner._249);
            this.AppendFloatValueFromResult(result, Keys.kOwner._250, 2);
            this.AppendFloatValueFromResult(result, Keys.kOwner._251, 2);

            // Adds the bend stone tables from the result under the two keys given.
            this.AppendBendStoneTables(result, Keys.kOwner._252, Keys.kOwner._253);

            // Gets the same wearValue and roadBedView as the layer table, so the first and last
            // layer heights follow the same rules in both tables.
            AppendLayeredBlockTable(DefaultContext, result, Keys.kOwner._254, Keys.kOwner._255, wearValue, roadBedView);

            this.AppendStringValueFromResult(result, Keys.kOwner._256);
            this.AppendFloatValueFromResult(result, Keys.kOwner._257, 2);

            // Passes the default (no flags) as the fallback, so all three loading conditions below
            // fall to the "neither" case when the value is missing.
            var loading = result.GetValue(Keys.kOwner._258, default(LoadingOptions));

            DefaultContext.Values.AppendValue(Keys.kOwner._259, Labels.ReportLabels.LoadingOptionsText(loading));

            var calculationType = result.GetValue(Keys.kOwner._260, default(CalculationType));

            // longOnlyUploadring is true when all ShortLongLoad bits are set, and
            // shortLongUploadring when all LongOnlyLoad bits are set.
            var longOnlyUploadring = (loading & LoadingOptions.ShortLongLoad) == LoadingOptions.ShortLongLoad;
            var shortLongUploadring = (loading & LoadingOptions.LongOnlyLoad) == LoadingOptions.LongOnlyLoad;

            // Exactly one of these three is true. _261 is true when neither flag is set, _262 when
            // only the first is, and _263 whenever the second is. Example: only ShortLongLoad set
            // gives _262 true.
            DefaultContext.Conditions.Add(Keys.kOwner._261, !longOnlyUploadring && !shortLongUploadring);
            DefaultContext.Conditions.Add(Keys.kOwner._262, !shortLongUploadring && longOnlyUploadring);
            DefaultContext.Conditions.Add(Keys.kOwner._263, shortLongUploadring);

            // _264 is the negation of shortLongUploadring, and the next two conditions are always
            // false.
            DefaultContext.Conditions.Add(Keys.kOwner._264, !shortLongUploadring);
            DefaultContext.Conditions.Add(Keys.kOwner._265, false);
            DefaultContext.Conditions.Add(Keys.kOwner._266, false);

            // Nested presence checks. Without _267, both sub-conditions are false. With it, the
            // presence of _269 decides which one is true and whether the five extra values are
            // appended.
            if (result.HasValue(Keys.kOwner._267))
            {
                this.AppendFloatValueFromResult(result, Keys.kOwner._268, 3);

                if (result.HasValue(Keys.kOwner._269))
                {
                    DefaultContext.Conditions.Add(Keys.kOwner._270, false);
                    DefaultContext.Conditions.Add(Keys.kOwner._271, true);

                    this.AppendFloatValueFromResult(result, Keys.kOwner._272, 2);
                    this.AppendFloatValueFromResult(result, Keys.kOwner._273, 2);
                    this.AppendFloatValueFromResult(result, Keys.kOwner._274, 2);
                    this.AppendFloatValueFromResult(result, Keys.kOwner._275, 3);
                    this.AppendFloatValueFromResult(result, Keys.kOwner._276, 3);
                }
                else
                {
                    DefaultContext.Conditions.Add(Keys.kOwner._277, true);
                    DefaultContext.Conditions.Add(Keys.kOwner._278, false);
                }
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._279, false);
                DefaultContext.Conditions.Add(Keys.kOwner._280, false);
            }

            // Each of these three checks adds only one condition. It goes under one key as true
            // when the value exists, or under another key as false when it is missing.
            if (result.HasValue(Keys.kOwner._281))
            {
                DefaultContext.Conditions.Add(Keys.kOwner._282, true);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._283, false);
            }

            if (result.HasValue(Keys.kOwner._284))
            {
                DefaultContext.Conditions.Add(Keys.kOwner._285, true);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._286, false);
            }

            if (result.HasValue(Keys.kOwner._287))
            {
                DefaultContext.Conditions.Add(Keys.kOwner._288, true);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._289, false);
            }

            // This pattern repeats for the following sections. The outer key's presence means the
            // section exists, and the inner key's presence means it is done. When done, a string
            // is appended. Done and not-done conditions follow, and both are false when the
            // section is missing.
            if (result.HasValue(Keys.kOwner._290))
            {
                bool calculationDone = result.HasValue(Keys.kOwner._291);

                if (calculationDone)
                {
                    AppendStringValueFromResult(result, Keys.kOwner._292);
                }

                DefaultContext.Conditions.Add(Keys.kOwner._293, calculationDone);
                DefaultContext.Conditions.Add(Keys.kOwner._294, !calculationDone);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._295, false);
                DefaultContext.Conditions.Add(Keys.kOwner._296, false);
            }

            if (result.HasValue(Keys.kOwner._297))
            {
                bool calculationDone = result.HasValue(Keys.kOwner._298);

                if (calculationDone)
                {
                    AppendStringValueFromResult(result, Keys.kOwner._299);
                }

                DefaultContext.Conditions.Add(Keys.kOwner._300, calculationDone);

                var drainageType = result.GetValue(Keys.kOwner._301, default(DrainageType));

                // When done, three conditions are forced false. Otherwise they are set from the
                // subgrade flag and the K0/Cb test.
                if (calculationDone)
                {
                    DefaultContext.Conditions.Add(Keys.kOwner._302, false);
                    DefaultContext.Conditions.Add(Keys.kOwner._303, false);
                    DefaultContext.Conditions.Add(Keys.kOwner._304, false);
                }
                else
                {
                    // Uses true as the fallback. Exactly one of _305 and _306 is true.
                    var additionalDrainageSubgrade = result.GetValue(Keys.kAdditionalDrainageSubgrade, true);

                    DefaultContext.Conditions.Add(Keys.kOwner._305, !additionalDrainageSubgrade);
                    DefaultContext.Conditions.Add(Keys.kOwner._306, additionalDrainageSubgrade);

                    // Both use 0.0 as the fallback, so missing values give 0 >= 0 && 0 <= 0, which
                    // is true. Example: K0 0.5 and Cb 0.2 give false.
                    var K0 = result.GetValue(Keys.kOwner._307, 0.0);
                    var Cb = result.GetValue(Keys.kOwner._308, 0.0);

                    DefaultContext.Conditions.Add(Keys.kOwner._309, K0 >= 0 && Cb <= 0);
                }
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._310, false);
                DefaultContext.Conditions.Add(Keys.kOwner._311, false);
                DefaultContext.Conditions.Add(Keys.kOwner._312, false);
                DefaultContext.Conditions.Add(Keys.kOwner._313, false);
            }

            if (result.HasValue(Keys.kOwner._314))
            {
                bool calculationDone = result.HasValue(Keys.kOwner._315);

                if (calculationDone)
                {
                    AppendStringValueFromResult(result, Keys.kOwner._316);
                }

                DefaultContext.Conditions.Add(Keys.kOwner._317, calculationDone);
                DefaultContext.Conditions.Add(Keys.kOwner._318, !calculationDone);

                if (calculationDone)
                {
                    DefaultContext.Conditions.Add(Keys.kOwner._319, false);
                    DefaultContext.Conditions.Add(Keys.kOwner._320, false);
                    DefaultContext.Conditions.Add(Keys.kOwner._321, false);

                    DefaultContext.Conditions.Add(Keys.kOwner._322, false);
                }
                else
                {
                    // Uses 0.0 as the fallback. A height of 10 or more sets _326 true and skips
                    // the road-type test. Example: 9.99 goes to the road-type branch.
                    var height = result.GetValue(Keys.kOwner._323, 0.0);

                    if (height >= 10)
                    {
                        DefaultContext.Conditions.Add(Keys.kOwner._324, false);
                        DefaultContext.Conditions.Add(Keys.kOwner._325, false);
                        DefaultContext.Conditions.Add(Keys.kOwner._326, true);
                    }
                    else
                    {
                        DefaultContext.Conditions.Add(Keys.kOwner._327, false);

                        // A missing road type falls back to at33. So the at33 condition is true by
                        // default, and neither condition is true for any other enum value.
                        // CrossRoadType's values under another model version's names: at33 is Splayed, at34 Ridged.
                        var calcType = result.GetValue(Keys.kOwner._328, CrossRoadType.Splayed);

                        DefaultContext.Conditions.Add(Keys.kOwner._329, calcType == CrossRoadType.Splayed);
                        DefaultContext.Conditions.Add(Keys.kOwner._330, calcType == CrossRoadType.Ridged);
                    }

                    // Same keys and the same K0/Cb test as in the drainage section above, applied
                    // on this section's not-done path.
                    var K0 = result.GetValue(Keys.kOwner._307, 0.0);
                    var Cb = result.GetValue(Keys.kOwner._308, 0.0);

                    DefaultContext.Conditions.Add(Keys.kOwner._309, K0 >= 0 && Cb <= 0);
                }
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._331, false);
                DefaultContext.Conditions.Add(Keys.kOwner._332, false);
                DefaultContext.Conditions.Add(Keys.kOwner._333, false);
                DefaultContext.Conditions.Add(Keys.kOwner._334, false);
                DefaultContext.Conditions.Add(Keys.kOwner._335, false);
                DefaultContext.Conditions.Add(Keys.kOwner._336, false);
            }

            if (result.HasValue(Keys.kOwner._337))
            {
                bool calculationDone = result.HasValue(Keys.kOwner._338);

                if (calculationDone)
                {
                    AppendStringValueFromResult(result, Keys.kOwner._339);
                }

                DefaultContext.Conditions.Add(Keys.kOwner._340, calculationDone);
                DefaultContext.Conditions.Add(Keys.kOwner._341, !calculationDone);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._342, false);
                DefaultContext.Conditions.Add(Keys.kOwner._343, false);
            }

            if (result.HasValue(Keys.kOwner._344))
            {
                bool calculationDone = result.HasValue(Keys.kOwner._345);

                if (calculationDone)
                {
                    AppendStringValueFromResult(result, Keys.kOwner._346);
                }

                DefaultContext.Conditions.Add(Keys.kOwner._347, calculationDone);
                DefaultContext.Conditions.Add(Keys.kOwner._348, !calculationDone);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._349, false);
                DefaultContext.Conditions.Add(Keys.kOwner._350, false);
            }

            if (result.HasValue(Keys.kOwner._351))
            {
                bool calculationDone = result.HasValue(Keys.kOwner._352);

                if (calculationDone)
                {
                    AppendStringValueFromResult(result, Keys.kOwner._353);
                    DefaultContext.Conditions.Add(Keys.kOwner._354, false);
                    DefaultContext.Conditions.Add(Keys.kOwner._355, false);
                }
                else
                {
                    DefaultContext.Conditions.Add(Keys.kOwner._356, true);

                    // Read with no fallback argument. A null list leaves layerFound false.
                    var list = result.GetValue<IList<StrengthCalculationItem>>(Keys.kOwner._357);

                    bool layerFound = false;

                    if (list != null)
                    {
                        // Stops at the first item whose Alpha differs from 1 according to
                        // CompareValue. Example: Alpha values 1, 1 and 0.8 set layerFound at the
                        // third item. An empty list leaves it false.
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (ValueConverter.CompareValue(list[i].Alpha, 1) != 0)
                            {
                                layerFound = true;
                                break;
                            }
                        }
                    }

                    DefaultContext.Conditions.Add(Keys.kOwner._358, layerFound);
                }

                // Added on both the done and the not-done paths, after the branch-specific
                // conditions.
                DefaultContext.Conditions.Add(Keys.kOwner._359, calculationDone);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._360, false);
                DefaultContext.Conditions.Add(Keys.kOwner._361, false);
                DefaultContext.Conditions.Add(Keys.kOwner._362, false);
            }

            // Same pattern as above: the section's presence, then its done state, then the done
            // string and paired conditions, or two false conditions if the section is missing.
            if (result.HasValue(Keys.kOwner._363))
            {
                bool calculationDone = result.HasValue(Keys.kOwner._364);

                if (calculationDone)
                {
                    AppendStringValueFromResult(result, Keys.kOwner._365);
                }

                DefaultContext.Conditions.Add(Keys.kOwner._366, calculationDone);
                DefaultContext.Conditions.Add(Keys.kOwner._367, !calculationDone);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._368, false);
                DefaultContext.Conditions.Add(Keys.kOwner._369, false);
            }

            if (result.HasValue(Keys.kOwner._370))
            {
                bool calculationDone = result.HasValue(Keys.kOwner._371);

                if (calculationDone)
                {
                    AppendStringValueFromResult(result, Keys.kOwner._372);
                }

                DefaultContext.Conditions.Add(Keys.kOwner._373, calculationDone);
                DefaultContext.Conditions.Add(Keys.kOwner._374, !calculationDone);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._375, false);
                DefaultContext.Conditions.Add(Keys.kOwner._376, false);
            }

            if (result.HasValue(Keys.kOwner._377))
            {
                bool calculationDone = result.HasValue(Keys.kOwner._378);

                if (calculationDone)
                {
                    AppendStringValueFromResult(result, Keys.kOwner._379);
                }

                DefaultContext.Conditions.Add(Keys.kOwner._380, calculationDone);
                DefaultContext.Conditions.Add(Keys.kOwner._381, !calculationDone);
            }
            else
            {
                DefaultContext.Conditions.Add(Keys.kOwner._382, false);
                DefaultContext.Conditions.Add(Keys.kOwner._383, false);
            }
        }
    }
}
