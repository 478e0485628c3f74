/*
 * Turns a stored calculation result for a cost comparison of road-bed variants into values and
 * conditions for a template report. The constructor only keeps the result, and InitalizeValues
 * reads it later. InitalizeValues clears the default context and the named contexts. It then
 * writes top-level values through the inherited Append helpers and the comparison type through a
 * local helper. Depending on what the result holds, it adds either a single stored text or a table
 * with one context per variant, plus conditions that tell the template which of these sections has
 * data.
 */
#define AR
#define DE
#define FI
#define HA
#define KR
#define PO
#define PT
#define RU
#define SY
#define ZH_CHS
#define ZH_CHT
#define International
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime;
using System.Runtime.CompilerServices;
namespace App.Reports.Comparison{
/// <summary>
/// Report data source built on the inherited value helpers; every value it shows comes from the
/// single result passed to the constructor.
/// </summary>
internal class ComparisonReport : StrengthReports.ReportValueHelpers{
private RoadBed.FoundationClasses.CalculationResult calculationResult;
/// <summary>
/// Reads the comparison type stored under key, falls back to Renewal when the result has none, and
/// appends the type's label text to the given context.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] private static void AppendComparisonType(RoadBed.Reports.TemplateReportBuilder.Context context,RoadBed.FoundationClasses.CalculationResult calculation,string key){
context.Values.AppendValue(key,Labels.ReportLabels.ComparsionTypeText(calculation.GetValue<RoadBed.Calculations.Comparsion.ComparsionType>(key,RoadBed.Calculations.Comparsion.ComparsionType.Renewal)));
}
/// <summary>
/// Writes the comparison type into the default context, next to the other top-level values.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] private void AppendComparisonTypeFromResult(RoadBed.FoundationClasses.CalculationResult calculation,string key){
AppendComparisonType(DefaultContext,calculation,key);
}
[MethodImpl(MethodImplOptions.NoInlining)] private void AppendVariantsFromResult(RoadBed.FoundationClasses.CalculationResult calculation,string key){
// When ResourceLookup.ltx(4000) returns true, the method exits without adding anything under key.
if(Localization.ResourceLookup.ltx(4000))return;
IList<RoadBed.Calculations.Comparsion.ComparsionVariant>variants=calculation.GetValue<IList<RoadBed.Calculations.Comparsion.ComparsionVariant>>(Localization.ResourceLookup.lty(614216),null);
IList<RoadBed.Calculations.Comparsion.ComparsionResult>results=calculation.GetValue<IList<RoadBed.Calculations.Comparsion.ComparsionResult>>(Localization.ResourceLookup.lty(614258),null);
// Rows are built only when both lists are present, non-empty and of equal length, because variant
// i is paired with result i. For 3 variants and 2 results, the else branch registers an empty
// array instead.
if(variants!=null&&variants.Count>0&&results!=null&&results.Count==variants.Count){
// One context per variant, kept in the same order as the input lists.
RoadBed.Reports.TemplateReportBuilder.Context[]contexts=new RoadBed.Reports.TemplateReportBuilder.Context[variants.Count];
for(int i = 0;i<variants.Count;i++){
RoadBed.Reports.TemplateReportBuilder.Context context=new RoadBed.Reports.TemplateReportBuilder.Context();
RoadBed.Calculations.Comparsion.ComparsionVariant variant=variants[i];
RoadBed.Calculations.Comparsion.ComparsionResult comparison=results[i];
context.Values.AppendValue(Localization.ResourceLookup.lty(614298),variant.Name);
// Prices, percentages and costs are all formatted with two decimals through FloatToStr.
context.Values.AppendValue(Localization.ResourceLookup.lty(614322),RoadBed.FoundationClasses.ValueConverter.FloatToStr(variant.Price,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614348),Labels.ReportLabels.ComparsionRoadBedTypeText(variant.RoadBedType));
// Asphalt carpets get a combined text, built from the format string with the carpet label and the
// asphalt type label; other carpet types show only the carpet label.
context.Values.AppendValue(Localization.ResourceLookup.lty(614378),variant.CarpetType==RoadBed.Calculations.Comparsion.ComparsionCarpetType.Asphalt?string.Format(Localization.ResourceLookup.lty(614406),Labels.ReportLabels.ComparsionCarpetTypeText(variant.CarpetType),Labels.ReportLabels.ComparsionAsphaltTypeText(variant.AsphaltType)):Labels.ReportLabels.ComparsionCarpetTypeText(variant.CarpetType));
context.Values.AppendValue(Localization.ResourceLookup.lty(614426),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.RenewalPercent,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614472),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.RepairPercent,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614516),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.MaintenancePercent,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614568),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.RenewalCost,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614608),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.RepairCost,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614646),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.MaintenanceCost,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614692),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.ReducedRenewalCost,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614748),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.ReducedRepairCost,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614802),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.ReducedMaintenanceCost,2));
// The repair and renewal time lists are each joined into one text rather than formatted as
// numbers.
context.Values.AppendValue(Localization.ResourceLookup.lty(614864),Labels.ReportLabels.JoinNumbers(comparison.RepairTimes));
context.Values.AppendValue(Localization.ResourceLookup.lty(614904),Labels.ReportLabels.JoinNumbers(comparison.RenewalTimes));
context.Values.AppendValue(Localization.ResourceLookup.lty(614946),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.TransportPrice,2));
context.Values.AppendValue(Localization.ResourceLookup.lty(614992),RoadBed.FoundationClasses.ValueConverter.FloatToStr(comparison.SummaryCost,2));
// Marks the optimal variant with the report's optional-variant text and leaves this value empty
// for every other variant.
context.Values.AppendValue(Localization.ResourceLookup.lty(615026),comparison.Optimal?RoadBed.Reports.ReportProperties.sComparsionOptionalVariant:string.Empty);
contexts[i] = context;
}
// The array is stored under key with one entry per variant.
Contexts.Add(key,contexts);
}
else Contexts.Add(key,new RoadBed.Reports.TemplateReportBuilder.Context[]{});
}
/// <summary>
/// Only stores the result; nothing is read until InitalizeValues runs.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public ComparisonReport(RoadBed.FoundationClasses.CalculationResult calculation){
calculationResult = calculation;
}
[MethodImpl(MethodImplOptions.NoInlining)] protected override void InitalizeValues(){
// The whole body runs only when ResourceLookup.ltx(4004) returns true; otherwise both contexts
// keep whatever they already held.
if(Localization.ResourceLookup.ltx(4004)){
RoadBed.FoundationClasses.CalculationResult result = calculationResult;
// Clearing both containers first lets each call rebuild the values without keys left over from an
// earlier run.
DefaultContext.Clear();
Contexts.Clear();
// Boolean results are shown as the calculation-done text when true and as the calculation-failed
// text when false.
AppendBoolValueFromResult(result,Localization.ResourceLookup.lty(615056),RoadBed.Reports.ReportProperties.sCalculationDone,RoadBed.Reports.ReportProperties.sCalculationFailed);
AppendBoolValueFromResult(result,Localization.ResourceLookup.lty(615108),RoadBed.Reports.ReportProperties.sCalculationDone,RoadBed.Reports.ReportProperties.sCalculationFailed);
AppendZoneFromResult(result,Localization.ResourceLookup.lty(615166));
AppendStripsFromResult(result,Localization.ResourceLookup.lty(615178));
AppendCategoryFromResult(result,Localization.ResourceLookup.lty(615194));
AppendFloatValueFromResult(result,Localization.ResourceLookup.lty(615214),2);
AppendIntValueFromResult(result,Localization.ResourceLookup.lty(615256));
AppendIntValueFromResult(result,Localization.ResourceLookup.lty(615284));
AppendFloatValueFromResult(result,Localization.ResourceLookup.lty(615290),2);
AppendFloatValueFromResult(result,Localization.ResourceLookup.lty(615328),2);
// Goes through the local helper because the comparison type needs its own enum-to-text conversion
// and its Renewal default.
AppendComparisonTypeFromResult(result,Localization.ResourceLookup.lty(615358));
AppendFloatValueFromResult(result,Localization.ResourceLookup.lty(615392),2);
AppendFloatValueFromResult(result,Localization.ResourceLookup.lty(615428),2);
bool hasSingleValue;
// Adds one condition whose key and value depend on whether the result contains the value checked
// here.
if(result.HasValue(Localization.ResourceLookup.lty(615462)))DefaultContext.Conditions.Add(Localization.ResourceLookup.lty(615514),true);
else DefaultContext.Conditions.Add(Localization.ResourceLookup.lty(615556),false);
if(result.HasValue(Localization.ResourceLookup.lty(615598))){
// The result holds either a single stored text or a variant list, and the presence of this second
// key decides which one is shown.
hasSingleValue = result.HasValue(Localization.ResourceLookup.lty(615656));
if(hasSingleValue)AppendStringValueFromResult(result,Localization.ResourceLookup.lty(615706));
else AppendVariantsFromResult(result,Localization.ResourceLookup.lty(615756));
// The two conditions are complementary, so exactly one of them is true.
DefaultContext.Conditions.Add(Localization.ResourceLookup.lty(615792),hasSingleValue);
DefaultContext.Conditions.Add(Localization.ResourceLookup.lty(615838),!hasSingleValue);
}
else{
// With no comparison data, all three conditions are set to false.
DefaultContext.Conditions.Add(Localization.ResourceLookup.lty(615886),false);
DefaultContext.Conditions.Add(Localization.ResourceLookup.lty(615922),false);
DefaultContext.Conditions.Add(Localization.ResourceLookup.lty(615968),false);
}
}
}
}
}
