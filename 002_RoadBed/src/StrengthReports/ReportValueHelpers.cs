/*
 * Turns values stored in a CalculationResult into the named values, conditions and repeat tables
 * that a TemplateReportBuilder fills into report templates. Most helpers come in pairs: a static
 * form that writes into a given Context, and an instance form ending in FromResult that passes
 * base.DefaultContext. The static forms read a key and fall back to a default when it is absent.
 * They format numbers with ValueConverter.FloatToStr and append under the same key or a fixed one.
 * Table builders fill one SimpleRepeatContainer per list, and several sort it by the first column
 * with SortOrderComparer; AppendDisplacementTables and AppendBendStoneTables instead build one
 * Context per item and register the array in this.Contexts under a caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Labels;
using Localization;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Reniforcment;
using RoadBed.Calculations.Strength;
using RoadBed.FoundationClasses;
using RoadBed.Reports;
using RoadBed.Report.Templates;

namespace StrengthReports
{
    /// <summary>
    /// Being abstract, with only protected helpers, the class is reached through derived builders,
    /// which pass in their CalculationResult, the keys to read and the template names to write.
    /// </summary>
    internal abstract class ReportValueHelpers : TemplateReportBuilder
    {
        /// <summary>
        /// Orders table rows (string arrays) by their first cell: as numbers when both cells parse
        /// as int, otherwise with string.CompareTo. For example "9" sorts before "10" as numbers,
        /// while "10" against "A" falls back to a string comparison.
        /// </summary>
        public class SortOrderComparer : IComparer<string[]>
        {
            /// <summary>
            /// Shared ascending instance; every table sort in this class uses it.
            /// </summary>
            public static readonly SortOrderComparer Ascending = new SortOrderComparer(true);

            /// <summary>
            /// Reverses both the numeric and the string comparison by swapping the operands.
            /// </summary>
            public static readonly SortOrderComparer Descending = new SortOrderComparer(false);

            protected bool isAscending;

            public SortOrderComparer(bool ascend)
            {
                this.isAscending = true;
                this.isAscending = ascend;
            }

            /// <summary>
            /// Only element 0 of each row is examined. Rows with equal first cells compare as 0, so
            /// their relative order is left to the sort that uses this comparer.
            /// </summary>
            public int Compare(string[] x, string[] y)
            {
                int num;
                int num2;
                int result;
                string text = x[0];
                string text2 = y[0];
                // Both cells must parse. If only one is numeric, for example "3" against "3a", the
                // pair is compared as strings.
                if (int.TryParse(text, out num) && int.TryParse(text2, out num2))
                {
                    // Descending order swaps the operands instead of negating the result. For
                    // example, 2 against 5 gives 1 when descending and -1 when ascending.
                    result = ((!this.isAscending) ? num2.CompareTo(num) : num.CompareTo(num2));
                }
                else
                {
                    result = ((!this.isAscending) ? text2.CompareTo(text) : text.CompareTo(text2));
                }
                return result;
            }
        }

        /// <summary>
        /// The criteria accepted by AppendResultTable. A ResultCalculationItem whose Cryteria is
        /// not one of these five strings is left out of that table.
        /// </summary>
        public static readonly string[] ConditionKeys = new string[5]
        {
            ResourceLookup.lty(614012),
            ResourceLookup.lty(614048),
            ResourceLookup.lty(614096),
            ResourceLookup.lty(614134),
            ResourceLookup.lty(614176)
        };

        /// <summary>
        /// When the key is found, the condition is true if the stored value equals trueValue. When
        /// the key is missing and constant is true, the condition is added as false. When the key
        /// is missing and constant is false, nothing is added, so the template gets no entry for
        /// that condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AddEqualityCondition<T>(Context context, CalculationResult result, string key, string condition, T trueValue, bool constant)
        {
            T val;
            bool flag = !((CalculationData)result).TryGetValue<T>(key, out val);
            if (!flag)
            {
                // The comparison boxes both values and uses object.Equals, so enums and numbers
                // compare by value: a stored 2 against a trueValue of 2 gives true.
                context.Conditions.Add(condition, ((object)val).Equals((object)trueValue));
                return;
            }
            // flag is reused here: it is now true when a missing key should be left out rather
            // than reported as false.
            flag = !constant;
            if (!flag)
            {
                context.Conditions.Add(condition, false);
            }
        }

        /// <summary>
        /// Always passes constant true, so a missing key gives a false condition instead of no
        /// condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AddEqualityConditionFromResult<T>(CalculationResult result, string key, string condition, T trueValue)
        {
            ReportValueHelpers.AddEqualityCondition<T>(base.DefaultContext, result, key, condition, trueValue, true);
        }

        /// <summary>
        /// A missing key reads as false and so appends falseValue. The text is stored under the
        /// same key that was read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendBoolValue(Context context, CalculationResult result, string key, string trueValue, string falseValue)
        {
            bool flag = !((CalculationData)result).GetValue<bool>(key, false);
            if (!flag)
            {
                context.Values.AppendValue(key, trueValue);
            }
            else
            {
                context.Values.AppendValue(key, falseValue);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendBoolValueFromResult(CalculationResult result, string key, string trueValue, string falseValue)
        {
            ReportValueHelpers.AppendBoolValue(base.DefaultContext, result, key, trueValue, falseValue);
        }

        /// <summary>
        /// Sets the condition to whether the result holds the given value under the key; a missing key gives false.
        /// (RoadBedCalculationReports calls it; no file held it.)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendEqualityConditionFromResult<T>(CalculationResult result, string key, string condition, T value)
        {
            T stored;
            // Unlike AddEqualityConditionFromResult, it assigns through the indexer instead of
            // calling Add. It compares with EqualityComparer<T>.Default, which also handles a null
            // stored value.
            base.DefaultContext.Conditions[condition] = ((CalculationData)result).TryGetValue<T>(key, out stored) && System.Collections.Generic.EqualityComparer<T>.Default.Equals(stored, value);
        }

        /// <summary>
        /// A missing key is formatted as 0.0 with the given digit count, so the template shows zero
        /// rather than an empty field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendFloatValue(Context context, CalculationResult result, string key, int digits)
        {
            context.Values.AppendValue(key, ValueConverter.FloatToStr(((CalculationData)result).GetValue<double>(key, 0.0), digits));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendFloatValueFromResult(CalculationResult result, string key, int digits)
        {
            ReportValueHelpers.AppendFloatValue(base.DefaultContext, result, key, digits);
        }

        /// <summary>
        /// A missing key appends "0".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendIntValue(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ((CalculationData)result).GetValue<int>(key, 0).ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendIntValueFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendIntValue(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key appends an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendStringValue(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ((CalculationData)result).GetValue<string>(key, string.Empty));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendStringValueFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendStringValue(base.DefaultContext, result, key);
        }

        /// <summary>
        /// ReportLabels turns the stored enum into display text. A missing key is shown as
        /// DrainageType.Closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendDrainageType(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.DrainageTypeText(((CalculationData)result).GetValue<DrainageType>(key, DrainageType.Closed)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendDrainageTypeFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendDrainageType(base.DefaultContext, result, key);
        }

        /// <summary>
        /// Appends three companion values first; their keys and texts depend on whether the Roadbed
        /// bit is set. The options text then goes under key. A missing key reads as
        /// CalculationOptions.Unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendCalculationOptions(Context context, CalculationResult result, string key)
        {
            CalculationOptions value = ((CalculationData)result).GetValue<CalculationOptions>(key, CalculationOptions.Unknown);
            // Only the Roadbed bit selects the branch. The other bits do not affect it, but they
            // still reach CalculationOptionsText at the end.
            bool flag = ((value & CalculationOptions.Roadbed) == CalculationOptions.Roadbed);
            if (flag)
            {
                context.Values.AppendValue(ResourceLookup.lty(606462), ReportProperties.sKD_MODN);
                context.Values.AppendValue(ResourceLookup.lty(606490), ResourceLookup.lty(606504));
                context.Values.AppendValue(ResourceLookup.lty(606510), ResourceLookup.lty(606524));
            }
            else
            {
                context.Values.AppendValue(ResourceLookup.lty(606530), ReportProperties.sKD_ODN);
                // The non-Roadbed branch fills its two companion keys with empty strings, so those
                // template fields exist but show nothing.
                context.Values.AppendValue(ResourceLookup.lty(606558), "");
                context.Values.AppendValue(ResourceLookup.lty(606572), "");
            }
            context.Values.AppendValue(key, ReportLabels.CalculationOptionsText(value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendCalculationOptionsFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendCalculationOptions(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is passed to the label as Strips.Unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendStrips(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.StripsText(((CalculationData)result).GetValue<Strips>(key, Strips.Unknown)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendStripsFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendStrips(base.DefaultContext, result, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendStripNumber(Context context, CalculationResult result, string key)
        {
            // The defaults below were another model version's members: an "Unknown" default is a value outside the enum (004 has no
            // such member), so a missing key still ends in the label's ArgumentOutOfRangeException; First/Firm/Normal are the first member.
            context.Values.AppendValue(key, ReportLabels.StripNumberText(((CalculationData)result).GetValue<StripNumber>(key, (StripNumber)(-1))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendStripNumberFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendStripNumber(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is passed to the label as RegionDaysNumber.Unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendRegionDaysNumber(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.RegionDaysNumberText(((CalculationData)result).GetValue<RegionDaysNumber>(key, RegionDaysNumber.Unknown)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendRegionDaysNumberFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendRegionDaysNumber(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is passed to the label as Category.Unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendCategory(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.CategoryText(((CalculationData)result).GetValue<Category>(key, Category.Unknown)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendCategoryFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendCategory(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is shown as RoadBedType.Ordinary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendRoadBedType(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.RoadBedTypeText(((CalculationData)result).GetValue<RoadBedType>(key, RoadBedType.Ordinary)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendRoadBedTypeFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendRoadBedType(base.DefaultContext, result, key);
        }

        /// <summary>
        /// Appends the zone text under key, then the Key and Value of ZoneTitlePair under two fixed
        /// keys. A missing key is read as (Zone)(-1) and passed unchanged to both ReportLabels
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendZone(Context context, CalculationResult result, string key)
        {
            Zone value = ((CalculationData)result).GetValue<Zone>(key, (Zone)(-1));
            context.Values.AppendValue(key, ReportLabels.ZoneText(value));
            KeyValuePair<string, string> keyValuePair = ReportLabels.ZoneTitlePair(value);
            context.Values.AppendValue(ResourceLookup.lty(606586), keyValuePair.Key);
            context.Values.AppendValue(ResourceLookup.lty(606612), keyValuePair.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendZoneFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendZone(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is read as (TerraType)(-1) and passed unchanged to the label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendTerraType(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.TerraTypeText(((CalculationData)result).GetValue<TerraType>(key, (TerraType)(-1))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendTerraTypeFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendTerraType(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is shown as ReliefType.Plain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendReliefType(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.ReliefTypeText(((CalculationData)result).GetValue<ReliefType>(key, ReliefType.Plain)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendReliefTypeFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendReliefType(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key reads as default(EarthBedType), the member with value 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendEarthBedType(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.EarthBedTypeText(((CalculationData)result).GetValue<EarthBedType>(key, default(EarthBedType))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendEarthBedTypeFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendEarthBedType(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is passed to the label as ArrangementsType.Unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendArrangementsType(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.ArrangementsTypeText(((CalculationData)result).GetValue<ArrangementsType>(key, ArrangementsType.Unknown)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendArrangementsTypeFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendArrangementsType(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is read as (CrossRoadType)(-1) and passed unchanged to the label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendCrossRoadType(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.CrossRoadTypeText(((CalculationData)result).GetValue<CrossRoadType>(key, (CrossRoadType)(-1))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendCrossRoadTypeFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendCrossRoadType(base.DefaultContext, result, key);
        }

        /// <summary>
        /// Reads a Region and labels it with ReportLabels.RegionText. A missing key reads as the
        /// value 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendReinforcementRegion(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.RegionText(((CalculationData)result).GetValue<Region>(key, default(Region))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendReinforcementRegionFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendReinforcementRegion(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is read as (Province)(-1) and passed unchanged to the label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendProvince(Context context, CalculationResult result, string key)
        {
            context.Values.AppendValue(key, ReportLabels.ProvinceText(((CalculationData)result).GetValue<Province>(key, (Province)(-1))));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendProvinceFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendProvince(base.DefaultContext, result, key);
        }

        /// <summary>
        /// Appends the options text under key, then adds four conditions, one per
        /// NotNecessaryDeformCalculation flag. Each condition is true only when every bit of its
        /// flag is set. A missing key reads as 0, so all four conditions are false unless a flag
        /// itself is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendConstructionOptions(Context context, CalculationResult result, string key)
        {
            CalculationData val = (CalculationData)result;
            ConstructionOptions value = val.GetValue<ConstructionOptions>(key, default(ConstructionOptions));
            context.Values.AppendValue(key, ReportLabels.ConstructionOptionsText(value));
            bool pred = ((value & ConstructionOptions.NotNecessaryDeformCalculationPSP) == ConstructionOptions.NotNecessaryDeformCalculationPSP);
            bool pred2 = ((value & ConstructionOptions.NotNecessaryDeformCalculationSG) == ConstructionOptions.NotNecessaryDeformCalculationSG);
            bool pred3 = ((value & ConstructionOptions.NotNecessaryDeformCalculationShoulder) == ConstructionOptions.NotNecessaryDeformCalculationShoulder);
            bool pred4 = ((value & ConstructionOptions.NotNecessaryDeformCalculationSection) == ConstructionOptions.NotNecessaryDeformCalculationSection);
            context.Conditions.Add(ResourceLookup.lty(606644), pred);
            context.Conditions.Add(ResourceLookup.lty(606668), pred2);
            context.Conditions.Add(ResourceLookup.lty(606700), pred3);
            context.Conditions.Add(ResourceLookup.lty(606734), pred4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendConstructionOptionsFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendConstructionOptions(base.DefaultContext, result, key);
        }

        /// <summary>
        /// A missing key is shown as ConstructionType.New.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendConstructionType(Context context, CalculationResult result, string key)
        {
            ConstructionType value = ((CalculationData)result).GetValue<ConstructionType>(key, ConstructionType.New);
            context.Values.AppendValue(key, ReportLabels.ConstructionTypeText(value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendConstructionTypeFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendConstructionType(base.DefaultContext, result, key);
        }

        /// <summary>
        /// Pairs the intensity list and the reduction-factor list by position: row i joins value[i]
        /// with value2[i]. Nothing is added unless both lists exist. The reduction list must hold
        /// at least as many items as the intensity list, and the container is sized by the
        /// reduction list's count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendIntensityTable(Context context, CalculationResult result, string key, string reductionKey, string table)
        {
            IList<IntensityValue> value = ((CalculationData)result).GetValue<IList<IntensityValue>>(key, null);
            IList<ReductionFactorValue> value2 = ((CalculationData)result).GetValue<IList<ReductionFactorValue>>(reductionKey, null);
            if (value2 != null && value != null)
            {
                SimpleRepeatContainer simpleRepeatContainer = new SimpleRepeatContainer(new string[4]
                {
                    ResourceLookup.lty(606786),
                    ResourceLookup.lty(606810),
                    ResourceLookup.lty(606838),
                    ResourceLookup.lty(606864)
                }, value2.Count);
                for (int i = 0; i < value.Count; i++)
                {
                    IntensityValue intensityValue = value[i];
                    ReductionFactorValue reductionFactorValue = value2[i];
                    // Row cells are the intensity name, the reduction coefficient with 4 digits,
                    // then the intensity value and the reduction result with FloatToStr's default
                    // digit count.
                    simpleRepeatContainer.AppendValues(intensityValue.Name, ValueConverter.FloatToStr(reductionFactorValue.Koeff, 4), ValueConverter.FloatToStr(intensityValue.Value), ValueConverter.FloatToStr(reductionFactorValue.Result));
                }
                // The table is stored under the table argument, not under key.
                context.Tables.Add(table, simpleRepeatContainer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendIntensityTableFromResult(CalculationResult result, string key, string reductionKey, string table)
        {
            ReportValueHelpers.AppendIntensityTable(base.DefaultContext, result, key, reductionKey, table);
        }

        /// <summary>
        /// A missing list adds no table. Otherwise each item gives one row of T, Hn and Value, kept
        /// in list order without sorting, and the table is stored under rut.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendRuttingTable(Context context, CalculationResult result, string key, string rut)
        {
            IList<RuttingCalculationItem> value = ((CalculationData)result).GetValue<IList<RuttingCalculationItem>>(key, null);
            if (value != null)
            {
                SimpleRepeatContainer simpleRepeatContainer = new SimpleRepeatContainer(new string[3]
                {
                    ResourceLookup.lty(606892),
                    ResourceLookup.lty(606910),
                    ResourceLookup.lty(606930)
                }, value.Count);
                for (int i = 0; i < value.Count; i++)
                {
                    RuttingCalculationItem ruttingCalculationItem = value[i];
                    simpleRepeatContainer.AppendValues(ruttingCalculationItem.T.ToString(), ValueConverter.FloatToStr(ruttingCalculationItem.Hn), ValueConverter.FloatToStr(ruttingCalculationItem.Value));
                }
                context.Tables.Add(rut, simpleRepeatContainer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendRuttingTableFromResult(CalculationResult result, string key, string rut)
        {
            ReportValueHelpers.AppendRuttingTable(base.DefaultContext, result, key, rut);
        }

        /// <summary>
        /// A missing Loading adds none of these eight values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendLoadingDetails(Context context, CalculationResult result, string key)
        {
            Loading value = ((CalculationData)result).GetValue<Loading>(key, null);
            if (value != null)
            {
                context.Values.AppendValue(ResourceLookup.lty(606956), value.Name);
                context.Values.AppendValue(ResourceLookup.lty(606996), value.Description);
                context.Values.AppendValue(ResourceLookup.lty(607050), ValueConverter.FloatToStr(value.P));
                context.Values.AppendValue(ResourceLookup.lty(607084), ValueConverter.FloatToStr(value.Q));
                // This value is derived rather than stored: Q times 1.3, so Q = 0.6 gives 0.78.
                context.Values.AppendValue(ResourceLookup.lty(607118), ValueConverter.FloatToStr(value.Q * 1.3));
                context.Values.AppendValue(ResourceLookup.lty(607168), ValueConverter.FloatToStr(value.C));
                context.Values.AppendValue(ResourceLookup.lty(607202), ValueConverter.FloatToStr(value.Ddynamic));
                context.Values.AppendValue(ResourceLookup.lty(607252), ValueConverter.FloatToStr(value.Dstatic));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendLoadingDetailsFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendLoadingDetails(base.DefaultContext, result, key);
        }

        /// <summary>
        /// This wrapper sits apart from its static counterpart but works the same way, passing
        /// base.DefaultContext.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendSummTableFromResult(CalculationResult result, string key)
        {
            AppendSummTable(base.DefaultContext, result, key);
        }

        /// <summary>
        /// Rows keep list order without sorting and use each item's own Number. The table is stored
        /// under the same key the list was read from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendSummTable(Context context, CalculationResult result, string key)
        {
            IList<SummCalculationItem> value = ((CalculationData)result).GetValue<IList<SummCalculationItem>>(key, null);
            if (value != null)
            {
                string[] pattern = new string[4]
                {
                    ResourceLookup.lty(607300),
                    ResourceLookup.lty(607340),
                    ResourceLookup.lty(607368),
                    ResourceLookup.lty(607396)
                };
                SimpleRepeatContainer simpleRepeatContainer = new SimpleRepeatContainer(pattern, value.Count);
                for (int i = 0; i < value.Count; i++)
                {
                    SummCalculationItem summCalculationItem = value[i];
                    simpleRepeatContainer.AppendValues(summCalculationItem.Number.ToString(), ValueConverter.FloatToStr(summCalculationItem.Height), ValueConverter.FloatToStr(summCalculationItem.E), ValueConverter.FloatToStr(summCalculationItem.Value));
                }
                context.Tables.Add(key, simpleRepeatContainer);
            }
        }

        /// <summary>
        /// Each item gives a ten-column row, with 3 digits for FracD and FracE and 4 for Nomogramm.
        /// After filling, the rows are sorted by Number as integers, so the order is 1, 2, 10
        /// rather than 1, 10, 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendStrengthTable(Context context, CalculationResult result, string key)
        {
            IList<StrengthCalculationItem> value = ((CalculationData)result).GetValue<IList<StrengthCalculationItem>>(key, null);
            if (value != null)
            {
                string[] pattern = new string[10]
                {
                    ResourceLookup.lty(607426),
                    ResourceLookup.lty(607466),
                    ResourceLookup.lty(607502),
                    ResourceLookup.lty(607546),
                    ResourceLookup.lty(607584),
                    ResourceLookup.lty(607626),
                    ResourceLookup.lty(607678),
                    ResourceLookup.lty(607714),
                    ResourceLookup.lty(607752),
                    ResourceLookup.lty(607790)
                };
                SimpleRepeatContainer simpleRepeatContainer = new SimpleRepeatContainer(pattern, value.Count);
                for (int i = 0; i < value.Count; i++)
                {
                    StrengthCalculationItem strengthCalculationItem = value[i];
                    simpleRepeatContainer.AppendValues(strengthCalculationItem.Number.ToString(), ValueConverter.FloatToStr(strengthCalculationItem.Ecom), ValueConverter.FloatToStr(strengthCalculationItem.Alpha), ValueConverter.FloatToStr(strengthCalculationItem.FracD, 3), ValueConverter.FloatToStr(strengthCalculationItem.FracE, 3), ValueConverter.FloatToStr(strengthCalculationItem.Nomogramm, 4), ValueConverter.FloatToStr(strengthCalculationItem.Height), ValueConverter.FloatToStr(strengthCalculationItem.En), ValueConverter.FloatToStr(strengthCalculationItem.Ev), ValueConverter.FloatToStr(strengthCalculationItem.He));
                }
                // The numeric branch of SortOrderComparer applies here because the first cell is
                // Number.ToString(), which always parses as an int.
                simpleRepeatContainer.Sort(SortOrderComparer.Ascending);
                context.Tables.Add(key, simpleRepeatContainer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendDeformTableFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendDeformTable(base.DefaultContext, result, key);
        }

        /// <summary>
        /// Follows the same steps as AppendStrengthTable with six columns: Number, Ecom, E0, E1 and
        /// N with 3 digits each, and H. Rows are sorted by Number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendDeformTable(Context context, CalculationResult result, string key)
        {
            IList<DeformCalculationItem> value = ((CalculationData)result).GetValue<IList<DeformCalculationItem>>(key, null);
            if (value != null)
            {
                string[] pattern = new string[6]
                {
                    ResourceLookup.lty(607828),
                    ResourceLookup.lty(607868),
                    ResourceLookup.lty(607904),
                    ResourceLookup.lty(607942),
                    ResourceLookup.lty(607980),
                    ResourceLookup.lty(608016)
                };
                SimpleRepeatContainer simpleRepeatContainer = new SimpleRepeatContainer(pattern, value.Count);
                for (int i = 0; i < value.Count; i++)
                {
                    DeformCalculationItem deformCalculationItem = value[i];
                    simpleRepeatContainer.AppendValues(deformCalculationItem.Number.ToString(), ValueConverter.FloatToStr(deformCalculationItem.Ecom), ValueConverter.FloatToStr(deformCalculationItem.E0), ValueConverter.FloatToStr(deformCalculationItem.E1, 3), ValueConverter.FloatToStr(deformCalculationItem.N, 3), ValueConverter.FloatToStr(deformCalculationItem.H));
                }
                simpleRepeatContainer.Sort(SortOrderComparer.Ascending);
                context.Tables.Add(key, simpleRepeatContainer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendStrengthTableFromResult(CalculationResult result, string key)
        {
            ReportValueHelpers.AppendStrengthTable(base.DefaultContext, result, key);
        }

        /// <summary>
        /// Writes flat values into v under keys formatted from caption. Alpha comes first, then E,
        /// H and X numbered from 1, then the A coefficients laid out as a triangle whose size comes
        /// from X.Length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteGeosyntheticValues(GeosynteticValues values, ValuesContainer v, string caption)
        {
            v.AppendValue(string.Format(ResourceLookup.lty(608052), caption), ValueConverter.FloatToStr(values.Alpha, 5));
            for (int i = 0; i < values.E.Length; i++)
            {
                v.AppendValue(string.Format(ResourceLookup.lty(608094), caption, i + 1), ValueConverter.FloatToStr(values.E[i]));
            }
            for (int i = 0; i < values.H.Length; i++)
            {
                v.AppendValue(string.Format(ResourceLookup.lty(608134), caption, i + 1), ValueConverter.FloatToStr(values.H[i]));
            }
            for (int i = 0; i < values.X.Length; i++)
            {
                v.AppendValue(string.Format(ResourceLookup.lty(608174), caption, i + 1), ValueConverter.FloatToStr(values.X[i], 5));
            }
            // num2 walks A in order while num3 gives the label number. Row i writes one leading
            // value, then num - i more, and the next row's labels start at (i + 1) * 11. For
            // X.Length 5 the labels are 0-5, 11-15, 22-25, 33-35, 44-45 and a final 55, so A must
            // hold at least 21 entries.
            int num = values.X.Length;
            int num2 = 0;
            int num3 = 0;
            for (int i = 0; i < num; i++)
            {
                // The leading value of each row uses its own key format, separate from the inner
                // values of the row and from the final value.
                v.AppendValue(string.Format(ResourceLookup.lty(608214), caption, num3++), ValueConverter.FloatToStr(values.A[num2++], 5));
                int j;
                for (j = 0; j < num - i; j++)
                {
                    v.AppendValue(string.Format(ResourceLookup.lty(608254), caption, num3++), ValueConverter.FloatToStr(values.A[num2++], 5));
                }
                // Resets the label to the first number of the next row: 11 after row 0, 22 after
                // row 1.
                num3 = (i + 1) * 10 + (i + 1);
            }
            // One last A value follows the loop and takes the label left by the reset, which is 55
            // when X.Length is 5.
            v.AppendValue(string.Format(ResourceLookup.lty(608294), caption, num3++), ValueConverter.FloatToStr(values.A[num2++], 5));
        }

        /// <summary>
        /// Both tables are always set on context and stay empty when values is null. With values,
        /// the flat numbers go into context.Values and a single marker entry goes into one of the
        /// two tables, so at most one of them is non-empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendGeosyntheticTables(Context context, GeosynteticValues values, string caption)
        {
            ValuesContainer valuesContainer = new ValuesContainer();
            ValuesContainer valuesContainer2 = new ValuesContainer();
            if (values != null)
            {
                this.WriteGeosyntheticValues(values, context.Values, caption);
                // The choice depends only on X.Length: 5 selects valuesContainer2, and any other
                // length, such as 3, selects valuesContainer.
                ValuesContainer valuesContainer3 = (values.X.Length == 5) ? valuesContainer2 : valuesContainer;
                valuesContainer3.AppendValue(ResourceLookup.lty(608334), ResourceLookup.lty(608348));
            }
            // Set by index: with the hidden-string stand-in the formatted table names are the same token for every
            // caption, and a second Add of that name would throw.
            context.Tables[string.Format(ResourceLookup.lty(608362), caption, ResourceLookup.lty(608380))] = valuesContainer;
            context.Tables[string.Format(ResourceLookup.lty(608434), caption, ResourceLookup.lty(608452))] = valuesContainer2;
        }

        /// <summary>
        /// Writes Alpha, E, H and X in the same way as WriteGeosyntheticValues, but A is written as
        /// one flat run with no triangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteGeosyntheticSimpleValues(GeosynteticValues values, ValuesContainer v, string caption)
        {
            v.AppendValue(string.Format(ResourceLookup.lty(608498), caption), ValueConverter.FloatToStr(values.Alpha, 5));
            for (int i = 0; i < values.E.Length; i++)
            {
                v.AppendValue(string.Format(ResourceLookup.lty(608534), caption, i + 1), ValueConverter.FloatToStr(values.E[i]));
            }
            for (int i = 0; i < values.H.Length; i++)
            {
                v.AppendValue(string.Format(ResourceLookup.lty(608568), caption, i + 1), ValueConverter.FloatToStr(values.H[i]));
            }
            for (int i = 0; i < values.X.Length; i++)
            {
                v.AppendValue(string.Format(ResourceLookup.lty(608602), caption, i + 1), ValueConverter.FloatToStr(values.X[i], 5));
            }
            for (int i = 0; i < values.A.Length; i++)
            {
                // Labels here start at 0, unlike the E, H and X loops above, which add 1.
                v.AppendValue(string.Format(ResourceLookup.lty(608636), caption, i), ValueConverter.FloatToStr(values.A[i], 5));
            }
        }

        /// <summary>
        /// Works like AppendGeosyntheticTables, but H.Length chooses the marker entry's table: 1
        /// selects the first table, and any other length selects the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendGeosyntheticSimpleTables(Context context, GeosynteticValues values, string caption)
        {
            ValuesContainer valuesContainer = new ValuesContainer();
            ValuesContainer valuesContainer2 = new ValuesContainer();
            if (values != null)
            {
                this.WriteGeosyntheticSimpleValues(values, context.Values, caption);
                ValuesContainer valuesContainer3 = (values.H.Length == 1) ? valuesContainer : valuesContainer2;
                valuesContainer3.AppendValue(ResourceLookup.lty(608670), ResourceLookup.lty(608684));
            }
            // Set by index: with the hidden-string stand-in the formatted table names are the same token for every
            // caption, and a second Add of that name would throw.
            context.Tables[string.Format(ResourceLookup.lty(608698), caption, ResourceLookup.lty(608716))] = valuesContainer;
            context.Tables[string.Format(ResourceLookup.lty(608756), caption, ResourceLookup.lty(608774))] = valuesContainer2;
        }

        /// <summary>
        /// Builds one Context per DisplCalculationItem and registers the array under caption in
        /// this.Contexts. Each item looks up its layer by Index in the material layer list, so
        /// Index must be a valid position there. When either list is missing, an empty Context
        /// array is still registered, so the caption exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendDisplacementTables(CalculationResult result, string key, string caption)
        {
            IList<DisplCalculationItem> value = ((CalculationData)result).GetValue<IList<DisplCalculationItem>>(key, null);
            IList<MaterialParametersLayer> value2 = ((CalculationData)result).GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(608806), null);
            if (value != null && value2 != null)
            {
                // Read once for all items. Only its PlacedInterlayer bit is used below, to choose
                // which geosynthetic tables receive the item's values.
                CalculationOptions value3 = ((CalculationData)result).GetValue<CalculationOptions>(ResourceLookup.lty(608836), CalculationOptions.Unknown);
                Context[] array = new Context[value.Count];
                for (int i = 0; i < value.Count; i++)
                {
                    // Each item gets a fresh Context, so the same value keys and table names
                    // repeat across items without clashing.
                    Context context = new Context();
                    DisplCalculationItem displCalculationItem = value[i];
                    MaterialParametersLayer materialParametersLayer = value2[displCalculationItem.Index];
                    context.Values.AppendValue(ResourceLookup.lty(608878), materialParametersLayer.Caption);
                    context.Values.AppendValue(ResourceLookup.lty(608902), ValueConverter.FloatToStr(displCalculationItem.Z));
                    context.Values.AppendValue(ResourceLookup.lty(608920), ValueConverter.FloatToStr(displCalculationItem.E1));
                    context.Values.AppendValue(ResourceLookup.lty(608942), ValueConverter.FloatToStr(displCalculationItem.E2));
                    // Z is appended a second time under another key. The next line shows the
                    // product Z * E1, so Z 0.3 and E1 200 give 60.
                    context.Values.AppendValue(ResourceLookup.lty(608964), ValueConverter.FloatToStr(displCalculationItem.Z));
                    context.Values.AppendValue(ResourceLookup.lty(608988), ValueConverter.FloatToStr(displCalculationItem.Z * displCalculationItem.E1));
                    context.Values.AppendValue(ResourceLookup.lty(609008), ValueConverter.FloatToStr(displCalculationItem.Gamma, 5));
                    context.Values.AppendValue(ResourceLookup.lty(609034), ValueConverter.FloatToStr(displCalculationItem.Tau11, 5));
                    context.Values.AppendValue(ResourceLookup.lty(609060), ValueConverter.FloatToStr(displCalculationItem.Tau11Arm, 5));
                    context.Values.AppendValue(ResourceLookup.lty(609094), ValueConverter.FloatToStr(displCalculationItem.FracD, 3));
                    context.Values.AppendValue(ResourceLookup.lty(609114), ValueConverter.FloatToStr(displCalculationItem.FracE, 3));
                    context.Values.AppendValue(ResourceLookup.lty(609138), ValueConverter.FloatToStr(displCalculationItem.Tau11Nomogramm, 5));
                    context.Values.AppendValue(ResourceLookup.lty(609184), ValueConverter.FloatToStr(displCalculationItem.Kd, 2));
                    context.Values.AppendValue(ResourceLookup.lty(609204), ValueConverter.FloatToStr(displCalculationItem.Cn, 3));
                    context.Values.AppendValue(ResourceLookup.lty(609224), ValueConverter.FloatToStr(displCalculationItem.Phi, 3));
                    context.Values.AppendValue(ResourceLookup.lty(609246), ValueConverter.FloatToStr(displCalculationItem.PhiSt, 3));
                    context.Values.AppendValue(ResourceLookup.lty(609282), ValueConverter.FloatToStr(displCalculationItem.Kpr, 5));
                    context.Values.AppendValue(ResourceLookup.lty(609304), ValueConverter.FloatToStr(displCalculationItem.Tpr, 5));
                    context.Values.AppendValue(ResourceLookup.lty(609326), ValueConverter.FloatToStr(displCalculationItem.Kzap, 5));
                    // CalcDone chooses between ReportProperties' done and failed texts.
                    context.Values.AppendValue(ResourceLookup.lty(609350), displCalculationItem.CalcDone ? ReportProperties.sCalculationDone : ReportProperties.sCalculationFailed);
                    // Nine columns: the same cells as AppendStrengthTable without He.
                    string[] pattern = new string[9]
                    {
                        ResourceLookup.lty(609398),
                        ResourceLookup.lty(609438),
                        ResourceLookup.lty(609474),
                        ResourceLookup.lty(609518),
                        ResourceLookup.lty(609556),
                        ResourceLookup.lty(609598),
                        ResourceLookup.lty(609650),
                        ResourceLookup.lty(609686),
                        ResourceLookup.lty(609724)
                    };
                    SimpleRepeatContainer simpleRepeatContainer = new SimpleRepeatContainer(pattern, displCalculationItem.Items.Count);
                    for (int j = 0; j < displCalculationItem.Items.Count; j++)
                    {
                        StrengthCalculationItem strengthCalculationItem = displCalculationItem.Items[j];
                        simpleRepeatContainer.AppendValues(strengthCalculationItem.Number.ToString(), ValueConverter.FloatToStr(strengthCalculationItem.Ecom), ValueConverter.FloatToStr(strengthCalculationItem.Alpha), ValueConverter.FloatToStr(strengthCalculationItem.FracD, 3), ValueConverter.FloatToStr(strengthCalculationItem.FracE, 3), ValueConverter.FloatToStr(strengthCalculationItem.Nomogramm, 4), ValueConverter.FloatToStr(strengthCalculationItem.Height), ValueConverter.FloatToStr(strengthCalculationItem.En), ValueConverter.FloatToStr(strengthCalculationItem.Ev));
                    }
                    simpleRepeatContainer.Sort(SortOrderComparer.Ascending);
                    // The item's strength table takes key as its name inside the item's own
                    // context.
                    context.Tables.Add(key, simpleRepeatContainer);
                    string[] pattern2 = new string[4]
                    {
                        ResourceLookup.lty(609762),
                        ResourceLookup.lty(609802),
                        ResourceLookup.lty(609830),
                        ResourceLookup.lty(609858)
                    };
                    simpleRepeatContainer = new SimpleRepeatContainer(pattern2, displCalculationItem.SummItems.Count);
                    for (int j = 0; j < displCalculationItem.SummItems.Count; j++)
                    {
                        SummCalculationItem summCalculationItem = displCalculationItem.SummItems[j];
                        // Summary rows are numbered by position from 1, not by an item Number, and
                        // Value is shown with 3 digits. These rows are not sorted.
                        simpleRepeatContainer.AppendValues((j + 1).ToString(), ValueConverter.FloatToStr(summCalculationItem.Height), ValueConverter.FloatToStr(summCalculationItem.E), ValueConverter.FloatToStr(summCalculationItem.Value, 3));
                    }
                    // The summary table name is picked by comparing key with one fixed key.
                    context.Tables.Add(((!key.Equals(ResourceLookup.lty(609888))) ? ResourceLookup.lty(609914) : ResourceLookup.lty(609952)), simpleRepeatContainer);
                    // Both geosynthetic helpers are always called, one with the item's Values and
                    // one with null, so each item context gets both pairs of geosynthetic tables.
                    // The PlacedInterlayer bit decides which pair holds data.
                    if (((value3 & CalculationOptions.PlacedInterlayer) == CalculationOptions.PlacedInterlayer))
                    {
                        this.AppendGeosyntheticTables(context, displCalculationItem.Values, key.Equals(ResourceLookup.lty(609988)) ? ResourceLookup.lty(610030) : ResourceLookup.lty(610014));
                        this.AppendGeosyntheticSimpleTables(context, null, key.Equals(ResourceLookup.lty(610044)) ? ResourceLookup.lty(610086) : ResourceLookup.lty(610070));
                    }
                    else
                    {
                        this.AppendGeosyntheticTables(context, null, key.Equals(ResourceLookup.lty(610100)) ? ResourceLookup.lty(610142) : ResourceLookup.lty(610126));
                        this.AppendGeosyntheticSimpleTables(context, displCalculationItem.Values, key.Equals(ResourceLookup.lty(610156)) ? ResourceLookup.lty(610198) : ResourceLookup.lty(610182));
                    }
                    array[i] = context;
                }
                this.Contexts.Add(caption, array);
            }
            else
            {
                this.Contexts.Add(caption, new Context[0]);
            }
        }

        /// <summary>
        /// Uses the same per-item Context scheme as AppendDisplacementTables, with bending values
        /// and one sorted nine-column strength table per item. When either list is missing, an
        /// empty array is registered under caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendBendStoneTables(CalculationResult result, string key, string caption)
        {
            IList<BendStoneCalculationItem> value = ((CalculationData)result).GetValue<IList<BendStoneCalculationItem>>(key, null);
            IList<MaterialParametersLayer> value2 = ((CalculationData)result).GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(610212), null);
            if (value != null && value2 != null)
            {
                Context[] array = new Context[value.Count];
                for (int i = 0; i < value.Count; i++)
                {
                    Context context = new Context();
                    BendStoneCalculationItem bendStoneCalculationItem = value[i];
                    MaterialParametersLayer materialParametersLayer = value2[bendStoneCalculationItem.Index];
                    context.Values.AppendValue(ResourceLookup.lty(610242), materialParametersLayer.Caption);
                    context.Values.AppendValue(ResourceLookup.lty(610266), ValueConverter.FloatToStr(bendStoneCalculationItem.Etop));
                    context.Values.AppendValue(ResourceLookup.lty(610288), ValueConverter.FloatToStr(bendStoneCalculationItem.Ebottom));
                    context.Values.AppendValue(ResourceLookup.lty(610310), ValueConverter.FloatToStr(bendStoneCalculationItem.HeightTop));
                    // Derived cell: Etop * HeightTop, so Etop 3000 and HeightTop 0.18 give 540.
                    context.Values.AppendValue(ResourceLookup.lty(610334), ValueConverter.FloatToStr(bendStoneCalculationItem.Etop * bendStoneCalculationItem.HeightTop));
                    context.Values.AppendValue(ResourceLookup.lty(610354), ValueConverter.FloatToStr(bendStoneCalculationItem.FracD, 3));
                    context.Values.AppendValue(ResourceLookup.lty(610374), ValueConverter.FloatToStr(bendStoneCalculationItem.FracE1E2, 3));
                    context.Values.AppendValue(ResourceLookup.lty(610398), ValueConverter.FloatToStr(bendStoneCalculationItem.FracE2E3, 3));
                    context.Values.AppendValue(ResourceLookup.lty(610422), ValueConverter.FloatToStr(bendStoneCalculationItem.Sigma, 5));
                    context.Values.AppendValue(ResourceLookup.lty(610448), ValueConverter.FloatToStr(bendStoneCalculationItem.SigmaNomogramm, 5));
                    double value3;
                    // Material parameter 12 is optional. When the layer lacks it, the cell shows 0
                    // rather than the sNone text that AppendLayerTable uses.
                    if (!materialParametersLayer.TryGetValue(12, out value3))
                    {
                        value3 = 0.0;
                    }
                    context.Values.AppendValue(ResourceLookup.lty(610494), ValueConverter.FloatToStr(value3));
                    context.Values.AppendValue(ResourceLookup.lty(610514), ValueConverter.FloatToStr(bendStoneCalculationItem.R, 5));
                    context.Values.AppendValue(ResourceLookup.lty(610536), ValueConverter.FloatToStr(bendStoneCalculationItem.Kpr, 5));
                    context.Values.AppendValue(ResourceLookup.lty(610558), bendStoneCalculationItem.CalcDone ? ReportProperties.sCalculationDone : ReportProperties.sCalculationFailed);
                    string[] pattern = new string[9]
                    {
                        ResourceLookup.lty(610606),
                        ResourceLookup.lty(610646),
                        ResourceLookup.lty(610682),
                        ResourceLookup.lty(610726),
                        ResourceLookup.lty(610764),
                        ResourceLookup.lty(610806),
                        ResourceLookup.lty(610858),
                        ResourceLookup.lty(610894),
                        ResourceLookup.lty(610932)
                    };
                    SimpleRepeatContainer simpleRepeatContainer = new SimpleRepeatContainer(pattern, bendStoneCalculationItem.Items.Count);
                    for (int j = 0; j < bendStoneCalculationItem.Items.Count; j++)
                    {
                        StrengthCalculationItem strengthCalculationItem = bendStoneCalculationItem.Items[j];
                        simpleRepeatContainer.AppendValues(strengthCalculationItem.Number.ToString(), ValueConverter.FloatToStr(strengthCalculationItem.Ecom), ValueConverter.FloatToStr(strengthCalculationItem.Alpha), ValueConverter.FloatToStr(strengthCalculationItem.FracD, 3), ValueConverter.FloatToStr(strengthCalculationItem.FracE, 3), ValueConverter.FloatToStr(strengthCalculationItem.Nomogramm, 4), ValueConverter.FloatToStr(strengthCalculationItem.Height), ValueConverter.FloatToStr(strengthCalculationItem.En), ValueConverter.FloatToStr(strengthCalculationItem.Ev));
                    }
                    simpleRepeatContainer.Sort(SortOrderComparer.Ascending);
                    context.Tables.Add(key, simpleRepeatContainer);
                    array[i] = context;
                }
                this.Contexts.Add(caption, array);
            }
            else
            {
                this.Contexts.Add(caption, new Context[0]);
            }
        }

        /// <summary>
        /// Lists one row per result item whose Cryteria is in ConditionKeys, joined with its layer
        /// from the material list by LayerIndex. Items with other criteria are skipped, so the
        /// capacity of value.Count is only an upper bound. Nothing is added when either list is
        /// missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendResultTable(Context context, CalculationResult result, string key, string layers)
        {
            IList<ResultCalculationItem> value = ((CalculationData)result).GetValue<IList<ResultCalculationItem>>(key, null);
            IList<MaterialParametersLayer> value2 = ((CalculationData)result).GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(610970), null);
            if (value != null && value2 != null)
            {
                string[] pattern = new string[9]
                {
                    ResourceLookup.lty(611000),
                    ResourceLookup.lty(611040),
                    ResourceLookup.lty(611064),
                    ResourceLookup.lty(611092),
                    ResourceLookup.lty(611124),
                    ResourceLookup.lty(611146),
                    ResourceLookup.lty(611170),
                    ResourceLookup.lty(611192),
                    ResourceLookup.lty(611218)
                };
                SimpleRepeatContainer simpleRepeatContainer = new SimpleRepeatContainer(pattern, value.Count);
                for (int i = 0; i < value.Count; i++)
                {
                    ResultCalculationItem resultCalculationItem = value[i];
                    if (ReportValueHelpers.ConditionKeys.Contains(resultCalculationItem.Cryteria))
                    {
                        MaterialParametersLayer materialParametersLayer = value2[resultCalculationItem.LayerIndex];
                        // The layer number is LayerIndex + 1, the layer height is shown with 0
                        // digits, and the criterion name comes from ReportLabels. The last five
                        // cells are passed through as stored on the item.
                        simpleRepeatContainer.AppendValues((resultCalculationItem.LayerIndex + 1).ToString(), materialParametersLayer.Caption, ValueConverter.FloatToStr(materialParametersLayer.Height, 0), ReportLabels.ReportSectionName(resultCalculationItem.Cryteria), resultCalculationItem.MinValue, resultCalculationItem.RealValue, resultCalculationItem.Kpr, resultCalculationItem.Kprtr, resultCalculationItem.Kzap);
                    }
                }
                // Rows are sorted by the 1-based layer number as integers.
                simpleRepeatContainer.Sort(SortOrderComparer.Ascending);
                context.Tables.Add(key, simpleRepeatContainer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void AppendResultTableFromResult(CalculationResult result, string key, string layers)
        {
            ReportValueHelpers.AppendResultTable(base.DefaultContext, result, key, layers);
        }

        /// <summary>
        /// Builds three tables from the material layers: the full table with every parameter
        /// column, a ground-only table and a reduced table. It also appends reinforcement or
        /// stabilization values to context.Values and adds four conditions. A null or empty list
        /// adds nothing, so none of the tables or conditions exist then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void AppendLayerTable(Context context, CalculationResult result, string key, int skipLayer, double? wearValue, bool isBearingRestitution)
        {
            IList<MaterialParametersLayer> value = ((CalculationData)result).GetValue<IList<MaterialParametersLayer>>(key, null);
            if (value != null && value.Count > 0)
            {
                string[] pattern = new string[37]
                {
                    ResourceLookup.lty(611242),
                    ResourceLookup.lty(611282),
                    ResourceLookup.lty(611306),
                    ResourceLookup.lty(611334),
                    ResourceLookup.lty(611358),
                    ResourceLookup.lty(611392),
                    ResourceLookup.lty(611422),
                    ResourceLookup.lty(611450),
                    ResourceLookup.lty(611482),
                    ResourceLookup.lty(611504),
                    ResourceLookup.lty(611540),
                    ResourceLookup.lty(611560),
                    ResourceLookup.lty(611594),
                    ResourceLookup.lty(611612),
                    ResourceLookup.lty(611638),
                    ResourceLookup.lty(611656),
                    ResourceLookup.lty(611682),
                    ResourceLookup.lty(611702),
                    ResourceLookup.lty(611724),
                    ResourceLookup.lty(611750),
                    ResourceLookup.lty(611786),
                    ResourceLookup.lty(611806),
                    ResourceLookup.lty(611828),
                    ResourceLookup.lty(611848),
                    ResourceLookup.lty(611880),
                    ResourceLookup.lty(611914),
                    ResourceLookup.lty(611950),
                    ResourceLookup.lty(611980),
                    ResourceLookup.lty(612008),
                    ResourceLookup.lty(612040),
                    ResourceLookup.lty(612074),
                    ResourceLookup.lty(612106),
                    ResourceLookup.lty(612148),
                    ResourceLookup.lty(612184),
                    ResourceLookup.lty(612220),
                    ResourceLookup.lty(612258),
                    ResourceLookup.lty(612306)
                };
                // Gives the digit count for each column of pattern by the same index. Only column
                // 2 (height) and columns 4 onward read it; for example, pos[2] = 1 shows the
                // height with one digit.
                int[] pos = new int[37]
                {
                    0,
                    0,
                    1,
                    0,
                    2,
                    2,
                    2,
                    2,
                    2,
                    2,
                    4,
                    4,
                    4,
                    0,
                    2,
                    2,
                    2,
                    2,
                    1,
                    2,
                    2,
                    2,
                    2,
                    2,
                    2,
                    2,
                    2,
                    2,
                    2,
                    4,
                    2,
                    2,
                    3,
                    3,
                    3,
                    3,
                    3
                };
                // Columns of the ground table, filled from cells 0-3, 5 and 8-11 of the full row.
                string[] pattern2 = new string[9]
                {
                    ResourceLookup.lty(612344),
                    ResourceLookup.lty(612384),
                    ResourceLookup.lty(612408),
                    ResourceLookup.lty(612436),
                    ResourceLookup.lty(612460),
                    ResourceLookup.lty(612490),
                    ResourceLookup.lty(612512),
                    ResourceLookup.lty(612548),
                    ResourceLookup.lty(612568)
                };
                // Columns of the reduced table, filled from cells 0-7 and 13-19 of the full row
                // plus the two cells seventh and sixth from its end.
                string[] pattern3 = new string[17]
                {
                    ResourceLookup.lty(612602),
                    ResourceLookup.lty(612642),
                    ResourceLookup.lty(612666),
                    ResourceLookup.lty(612694),
                    ResourceLookup.lty(612718),
                    ResourceLookup.lty(612752),
                    ResourceLookup.lty(612782),
                    ResourceLookup.lty(612810),
                    ResourceLookup.lty(612842),
                    ResourceLookup.lty(612868),
                    ResourceLookup.lty(612886),
                    ResourceLookup.lty(612912),
                    ResourceLookup.lty(612932),
                    ResourceLookup.lty(612954),
                    ResourceLookup.lty(612980),
                    ResourceLookup.lty(613016),
                    ResourceLookup.lty(613048)
                };
                SimpleRepeatContainer simpleRepeatContainer = new SimpleRepeatContainer(pattern, value.Count);
                SimpleRepeatContainer simpleRepeatContainer2 = new SimpleRepeatContainer(pattern2, value.Count);
                SimpleRepeatContainer simpleRepeatContainer3 = new SimpleRepeatContainer(pattern3, value.Count);
                // Flags for the conditions added at the end. flag marks any ground layer, flag3 a
                // linked ground with reinforcement, and flag4 and flag5 the two shear-surface
                // cases of stabilization.
                bool flag = false;
                bool flag3 = false;
                bool flag4 = false;
                bool flag5 = false;
                for (int i = 0; i < value.Count; i++)
                {
                    MaterialParametersLayer materialParametersLayer = value[i];
                    string[] objects = new string[pattern.Length];
                    objects[0] = (i + 1).ToString();
                    objects[1] = materialParametersLayer.Caption;
                    // Height cell rules, checked in order. A geosynthetic layer shows a fixed
                    // text, even when it is the first layer. Otherwise the first layer with
                    // wearValue shows height plus wear, then '(' and the plain height with a fixed
                    // suffix; height 12 and wear 2.5 give 14.5 then 12. Under isBearingRestitution
                    // the last layer shows a fixed text. All other layers show the height.
                    if (materialParametersLayer.Material is RoadBedGeosynthetics)
                    {
                        objects[2] = ResourceLookup.lty(613090);
                    }
                    else if (i == 0 && wearValue.HasValue)
                    {
                        objects[2] = string.Concat(new object[4]
                        {
                            ValueConverter.FloatToStr(materialParametersLayer.Height + wearValue.Value, pos[2]),
                            '(',
                            ValueConverter.FloatToStr(materialParametersLayer.Height, pos[2]),
                            ResourceLookup.lty(613096)
                        });
                    }
                    else if (isBearingRestitution && i == value.Count - 1)
                    {
                        objects[2] = ResourceLookup.lty(613104);
                    }
                    else
                    {
                        objects[2] = ValueConverter.FloatToStr(materialParametersLayer.Height, pos[2]);
                    }
                    // Layers before skipLayer are shown as new or renewed according to Renew; from
                    // skipLayer on they are existing. skipLayer 2 marks layers 0 and 1 as new or
                    // renewed and layer 2 onward as existing; skipLayer 0 marks all layers as
                    // existing.
                    objects[3] = (i < skipLayer) ? ((!materialParametersLayer.Renew) ? ReportProperties.sNewLayer : ReportProperties.sRenewLayer) : ReportProperties.sExistingLayer;
                    // Parameter j of MaterialParametersLayer.INDEXES fills cell j + 4 with pos[j +
                    // 4] digits. A parameter the layer lacks shows sNone.
                    for (int j = 0; j < MaterialParametersLayer.INDEXES.Length; j++)
                    {
                        double value3;
                        if (materialParametersLayer.TryGetValue(MaterialParametersLayer.INDEXES[j], out value3))
                        {
                            objects[j + 4] = ValueConverter.FloatToStr(value3, pos[j + 4]);
                        }
                        else
                        {
                            objects[j + 4] = ReportProperties.sNone;
                        }
                    }
                    // Both linked and unlinked ground layers go to the ground table and set flag.
                    // Only linked ground is examined further below.
                    if (materialParametersLayer.Material is RoadBedLinkedGround || materialParametersLayer.Material is RoadBedNotLinkedGround)
                    {
                        simpleRepeatContainer2.AppendValues(objects[0], objects[1], objects[2], objects[3], objects[5], objects[8], objects[9], objects[10], objects[11]);
                        flag = true;
                    }
                    RoadBedLinkedGround material = materialParametersLayer.Material as RoadBedLinkedGround;
                    if (material != null)
                    {
                        // Reinforcement is checked before stabilization, so a layer with both
                        // option bits is reported only as reinforced.
                        if (((material.Options & RoadBedLinkedGround.Option.ExistsReinforcement) == RoadBedLinkedGround.Option.ExistsReinforcement))
                        {
                            flag3 = true;
                            double value3;
                            // Each numbered parameter is appended only if the layer holds it. The
                            // fortified values after them are appended in every case.
                            if (materialParametersLayer.TryGetValue(24, out value3))
                            {
                                context.Values.AppendValue(ResourceLookup.lty(613110), ValueConverter.FloatToStr(value3));
                            }
                            if (materialParametersLayer.TryGetValue(23, out value3))
                            {
                                context.Values.AppendValue(ResourceLookup.lty(613142), ValueConverter.FloatToStr(value3));
                            }
                            if (materialParametersLayer.TryGetValue(25, out value3))
                            {
                                context.Values.AppendValue(ResourceLookup.lty(613170), ValueConverter.FloatToStr(value3, 4));
                            }
                            if (materialParametersLayer.TryGetValue(22, out value3))
                            {
                                context.Values.AppendValue(ResourceLookup.lty(613204), ValueConverter.FloatToStr(value3));
                            }
                            if (materialParametersLayer.TryGetValue(0, out value3))
                            {
                                context.Values.AppendValue(ResourceLookup.lty(613234), ValueConverter.FloatToStr(value3));
                            }
                            context.Values.AppendValue(ResourceLookup.lty(613270), material.FortifiedReason);
                            context.Values.AppendValue(ResourceLookup.lty(613306), ValueConverter.FloatToStr(material.FortifiedE));
                            context.Values.AppendValue(ResourceLookup.lty(613332), ValueConverter.FloatToStr(material.FortifiedH, 1));
                        }
                        else if (((material.Options & RoadBedLinkedGround.Option.ExistsStabilization) == RoadBedLinkedGround.Option.ExistsStabilization))
                        {
                            double value3;
                            if (materialParametersLayer.TryGetValue(19, out value3))
                            {
                                context.Values.AppendValue(ResourceLookup.lty(613358), ValueConverter.FloatToStr(value3));
                            }
                            if (materialParametersLayer.TryGetValue(20, out value3))
                            {
                                context.Values.AppendValue(ResourceLookup.lty(613390), ValueConverter.FloatToStr(value3));
                            }
                            if (materialParametersLayer.TryGetValue(21, out value3))
                            {
                                context.Values.AppendValue(ResourceLookup.lty(613424), ValueConverter.FloatToStr(value3));
                            }
                            // The shear-surface bit splits stabilized layers: when set, only flag4
                            // is raised; when clear, flag5 is raised and FortifiedH is appended
                            // with 1 digit.
                            if (((material.Options & RoadBedLinkedGround.Option.StabilizationShearSurfaceInBetween) == RoadBedLinkedGround.Option.StabilizationShearSurfaceInBetween))
                            {
                                flag4 = true;
                            }
                            else
                            {
                                flag5 = true;
                                context.Values.AppendValue(ResourceLookup.lty(613460), ValueConverter.FloatToStr(material.FortifiedH, 1));
                            }
                            context.Values.AppendValue(ResourceLookup.lty(613488), material.FortifiedReason);
                            context.Values.AppendValue(ResourceLookup.lty(613526), ValueConverter.FloatToStr(material.StabilizedE));
                            context.Values.AppendValue(ResourceLookup.lty(613554), ValueConverter.FloatToStr(material.StabilizedCn));
                            context.Values.AppendValue(ResourceLookup.lty(613584), ValueConverter.FloatToStr(material.StabilizedCnSt));
                            context.Values.AppendValue(ResourceLookup.lty(613628), ValueConverter.FloatToStr(material.StabilizedPhi));
                            context.Values.AppendValue(ResourceLookup.lty(613660), ValueConverter.FloatToStr(material.StabilizedPhiSt));
                        }
                    }
                    // Under isBearingRestitution the reduced table skips the last layer, the one
                    // that received the fixed height text. The full table below still gets every
                    // layer.
                    if (!isBearingRestitution || i != value.Count - 1)
                    {
                        // With 37 columns, objects.Length - 7 and objects.Length - 6 are cells 30
                        // and 31.
                        simpleRepeatContainer3.AppendValues(objects[0], objects[1], objects[2], objects[3], objects[4], objects[5], objects[6], objects[7], objects[13], objects[14], objects[15], objects[16], objects[17], objects[18], objects[19], objects[objects.Length - 7], objects[objects.Length - 6]);
                    }
                    simpleRepeatContainer.AppendValues(objects);
                }
                // The full table goes under key. The ground and reduced tables and the four
                // conditions use fixed names, and the conditions are added even when their flags
                // stay false.
                context.Tables.Add(key, simpleRepeatContainer);
                context.Tables.Add(ResourceLookup.lty(613706), simpleRepeatContainer2);
                context.Conditions.Add(ResourceLookup.lty(613748), flag);
                context.Conditions.Add(ResourceLookup.lty(613812), flag4);
                context.Conditions.Add(ResourceLookup.lty(613868), flag5);
                context.Conditions.Add(ResourceLookup.lty(613914), flag3);
                context.Tables.Add(ResourceLookup.lty(613956), simpleRepeatContainer3);
            }
        }
    }
}
