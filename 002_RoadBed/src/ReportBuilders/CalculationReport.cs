/*
 * Turns one calculation result into the named values, conditions, tables and sub-contexts that a
 * template report builder reads. InitalizeValues clears the default context and the context map,
 * then fills them in a fixed order, mostly through helpers inherited from ReportValueHelpers. It
 * reads the result through CalculationData lookups that return a default when a key is missing.
 * Three local values (layer index, wear value and the last-layer flag) are set in the layer
 * section and passed to both layer tables. AppendDisplacementContexts builds one sub-context per
 * displacement item, and AppendResultLayerTable builds a per-layer table of the criteria that
 * match.
 */
using Localization;
using Labels;
using StrengthReports;

namespace ReportBuilders {
/// <summary>
/// Report builder for a single calculation result. Its only override, InitalizeValues, fills the
/// inherited DefaultContext and Contexts collections; the other members are helpers it calls.
/// </summary>
internal class CalculationReport : ReportValueHelpers {
/// <summary>
/// The result given to the constructor. It is read on every InitalizeValues run and is not checked
/// for null in this class.
/// </summary>
private RoadBed.FoundationClasses.CalculationResult calculationResult;

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public CalculationReport(RoadBed.FoundationClasses.CalculationResult result) {
// Only keeps the reference; nothing is read from the result until InitalizeValues runs.
this.calculationResult=result;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected override void InitalizeValues() {
// The whole body runs only when ResourceLookup.Check(4436) returns true. Otherwise the method
// returns and leaves DefaultContext and Contexts exactly as they were, without clearing them.
if(ResourceLookup.Check(4436)) {
RoadBed.FoundationClasses.CalculationResult result=this.calculationResult;
// The same object seen as CalculationData, which supplies the GetValue and HasValue lookups used
// for every direct read below.
RoadBed.FoundationClasses.CalculationData data=result;
// Clearing both collections first means a second run starts empty instead of adding to the entries
// from the previous run.
this.DefaultContext.Clear();
this.Contexts.Clear();
// Each status line picks the done text or the failed text from a boolean in the result. The first
// three use the generic texts, the next three the drainage texts and the seventh the frost text.
this.AppendBoolValueFromResult(result,ResourceLookup.GetString(668380),RoadBed.Reports.ReportProperties.sCalculationDone,RoadBed.Reports.ReportProperties.sCalculationFailed);
this.AppendBoolValueFromResult(result,ResourceLookup.GetString(668432),RoadBed.Reports.ReportProperties.sCalculationDone,RoadBed.Reports.ReportProperties.sCalculationFailed);
this.AppendBoolValueFromResult(result,ResourceLookup.GetString(668484),RoadBed.Reports.ReportProperties.sCalculationDone,RoadBed.Reports.ReportProperties.sCalculationFailed);
this.AppendBoolValueFromResult(result,ResourceLookup.GetString(668546),RoadBed.Reports.ReportProperties.sDrainageCalculationDone,RoadBed.Reports.ReportProperties.sDrainageCalculationFailed);
this.AppendBoolValueFromResult(result,ResourceLookup.GetString(668604),RoadBed.Reports.ReportProperties.sDrainageCalculationDone,RoadBed.Reports.ReportProperties.sDrainageCalculationFailed);
this.AppendBoolValueFromResult(result,ResourceLookup.GetString(668654),RoadBed.Reports.ReportProperties.sDrainageCalculationDone,RoadBed.Reports.ReportProperties.sDrainageCalculationFailed);
this.AppendBoolValueFromResult(result,ResourceLookup.GetString(668708),RoadBed.Reports.ReportProperties.sFrostCalculationDone,RoadBed.Reports.ReportProperties.sFrostCalculationFailed);
// A missing flag reads as false and shows the failed text. When the flag is true, the done text is
// formatted with a double from the result at two decimals, and a missing number reads as 0.
if(data.GetValue<bool>(ResourceLookup.GetString(668756),false)) {
this.DefaultContext.Values.AppendValue(ResourceLookup.GetString(668802),string.Format(RoadBed.Reports.ReportProperties.sBendCalculationDone,RoadBed.FoundationClasses.ValueConverter.FloatToStr(data.GetValue<double>(ResourceLookup.GetString(668848),0),2)));
}
else {
this.DefaultContext.Values.AppendValue(ResourceLookup.GetString(668870),RoadBed.Reports.ReportProperties.sCalculationFailed);
}
// Same rule as the bend line above, but for deflection: the flag chooses the formatted deflection
// text or the failed text.
if(data.GetValue<bool>(ResourceLookup.GetString(668916),false)) {
this.DefaultContext.Values.AppendValue(ResourceLookup.GetString(668968),string.Format(RoadBed.Reports.ReportProperties.sDeflectCalculationDone,RoadBed.FoundationClasses.ValueConverter.FloatToStr(data.GetValue<double>(ResourceLookup.GetString(669020),0),2)));
}
else {
this.DefaultContext.Values.AppendValue(ResourceLookup.GetString(669048),RoadBed.Reports.ReportProperties.sCalculationFailed);
}
this.AppendBoolValueFromResult(result,ResourceLookup.GetString(669100),RoadBed.Reports.ReportProperties.sCalculationDone,RoadBed.Reports.ReportProperties.sCalculationFailed);
this.AppendBoolValueFromResult(result,ResourceLookup.GetString(669148),RoadBed.Reports.ReportProperties.sCalculationDone,RoadBed.Reports.ReportProperties.sCalculationFailed);
// The trailing number on each float append is the number of decimals passed to the formatter, so
// it sets the precision shown in the report (mostly 2, with 3 or 5 for finer values).
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669198),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669222),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669250),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669282),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669328),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669396),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669436),3);
this.AppendIntValueFromResult(result,ResourceLookup.GetString(669470));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669512),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669566),2);
// The typed appends, such as drainage type, options, loading details and the intensity table, turn
// enum or structured values into report text or tables through the inherited helpers.
this.AppendDrainageTypeFromResult(result,ResourceLookup.GetString(669590));
this.AppendStringValueFromResult(result,ResourceLookup.GetString(669620));
this.AppendStringValueFromResult(result,ResourceLookup.GetString(669646));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669672),2);
this.AppendCalculationOptionsFromResult(result,ResourceLookup.GetString(669716));
this.AppendConstructionOptionsFromResult(result,ResourceLookup.GetString(669758));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669802),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(669820),2);
this.AppendLoadingDetailsFromResult(result,ResourceLookup.GetString(669846));
this.AppendIntensityTableFromResult(result,ResourceLookup.GetString(669864),ResourceLookup.GetString(669900),ResourceLookup.GetString(669952));
this.AppendStripsFromResult(result,ResourceLookup.GetString(669990));
this.AppendStripNumberFromResult(result,ResourceLookup.GetString(670006));
this.AppendRegionDaysNumberFromResult(result,ResourceLookup.GetString(670034));
this.AppendCategoryFromResult(result,ResourceLookup.GetString(670074));
this.AppendRoadBedTypeFromResult(result,ResourceLookup.GetString(670094));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670122),3);
this.AppendIntValueFromResult(result,ResourceLookup.GetString(670128));
this.AppendIntValueFromResult(result,ResourceLookup.GetString(670134));
this.AppendIntValueFromResult(result,ResourceLookup.GetString(670144));
this.AppendZoneFromResult(result,ResourceLookup.GetString(670168));
this.AppendTerraTypeFromResult(result,ResourceLookup.GetString(670180));
this.AppendReliefTypeFromResult(result,ResourceLookup.GetString(670204));
this.AppendEarthBedTypeFromResult(result,ResourceLookup.GetString(670230));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670262),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670292),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670328),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670362),2);
this.AppendArrangementsTypeFromResult(result,ResourceLookup.GetString(670400));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670428),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670472),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670516),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670554),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670578),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670616),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670664),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670692),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670718),2);
// This condition shows whether the key exists in the result, not what its value is.
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(670748),data.HasValue(ResourceLookup.GetString(670772)));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670810),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670834),2);
this.AppendCrossRoadTypeFromResult(result,ResourceLookup.GetString(670872));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670906),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670944),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(670976),2);
this.AppendCompactionFactorFromResult(result,ResourceLookup.GetString(671004));
this.AppendConstructionTypeFromResult(result,ResourceLookup.GetString(671042));
// A missing key gives layer index 0. Index 0 never counts as reinforced in the check below, and
// the value is also passed to the main layer table.
int layerIndex=data.GetValue<int>(ResourceLookup.GetString(671080),0);
// Stays null unless the layer list is non-empty and construction option bit 4096 is clear. Only a
// non-null value is added to the first layer's height in both layer tables.
double? wearValue=null;
// Turned off only when construction option bit 2048 is set. While it is on, the last layer's
// height cell in the layer tables is replaced by a fixed text.
bool markLastLayer=true;
System.Collections.Generic.IList<RoadBed.Calculations.Construction.MaterialParametersLayer> layers=data.GetValue<System.Collections.Generic.IList<RoadBed.Calculations.Construction.MaterialParametersLayer>>(ResourceLookup.GetString(671116),null);
// A missing or empty layer list skips the options entirely: the four conditions below are false,
// wearValue stays null and markLastLayer stays true.
if(layers!=null&&layers.Count>0) {
RoadBed.Calculations.Construction.ConstructionOptions constructionOptions=data.GetValue<RoadBed.Calculations.Construction.ConstructionOptions>(ResourceLookup.GetString(671146),(RoadBed.Calculations.Construction.ConstructionOptions)0);
// With bit 2048 clear, reinforcement is reported only when the layer index is strictly inside the
// list. For example, with 4 layers, index 0 or 4 gives false and index 1 to 3 gives true. The text
// value is empty when the condition is false.
if(((int)constructionOptions&2048)!=2048) {
bool hasReinforcement=layerIndex>0&&layerIndex<layers.Count;
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671190),hasReinforcement);
this.DefaultContext.Values.AppendValue(ResourceLookup.GetString(671236),hasReinforcement?RoadBed.Reports.ReportProperties.sReinforcementStr:string.Empty);
}
else {
// With bit 2048 set, the reinforcement condition and its text are forced off and the last layer is
// no longer marked.
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671266),false);
this.DefaultContext.Values.AppendValue(ResourceLookup.GetString(671312),string.Empty);
markLastLayer=false;
}
if(((int)constructionOptions&4096)==4096) {
// With bit 4096 set, the first condition is true and the other two are false. The wear value is
// never read, so layer heights appear as stored.
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671342),true);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671376),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671408),false);
}
else {
// A missing wear key still gives a non-null 0. That adds nothing to the first layer's height but
// still counts as a value for the layer tables.
wearValue=data.GetValue<double>(ResourceLookup.GetString(671462),0);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671512),false);
// Bit 8192 picks which one of the two following conditions is true, so exactly one of them is set.
bool optionSet=((int)constructionOptions&8192)==8192;
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671546),!optionSet);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671578),optionSet);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(671632),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(671682),2);
}
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671720),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671766),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671800),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(671832),false);
}
// The main layer table receives all three values worked out above: layer index, wear value and the
// last-layer flag.
this.AppendLayerTableFromResult(result,ResourceLookup.GetString(671886),layerIndex,wearValue,markLastLayer);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(671916),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(671944),5);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(671972),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672036),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672068),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672102),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672150),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672174),4);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672198),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672222),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672266),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672344),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672406),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672478),5);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672516),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672546),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672576),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672604),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672648),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672668),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672708),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672782),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672840),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672908),5);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672942),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672968),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(672992),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673018),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673058),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673112),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673134),2);
this.AppendIntValueFromResult(result,ResourceLookup.GetString(673162));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673188),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673232),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673278),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673314),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673364),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673444),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673486),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673550),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673622),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673648),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673680),2);
// Deformation and summation tables for this section. Similar pairs appear again further down under
// other keys.
this.AppendDeformTableFromResult(result,ResourceLookup.GetString(673710));
this.AppendSummTableFromResult(result,ResourceLookup.GetString(673734));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673772),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673832),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673878),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673928),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(673992),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674052),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674070),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674088),2);
// A missing options key reads as 0, so bit 32 is clear and the simple geosynthetic form is used.
RoadBed.Calculations.General.CalculationOptions calculationOptions=data.GetValue<RoadBed.Calculations.General.CalculationOptions>(ResourceLookup.GetString(674112),(RoadBed.Calculations.General.CalculationOptions)0);
RoadBed.Calculations.Strength.GeosynteticValues geosynteticValues=data.GetValue<RoadBed.Calculations.Strength.GeosynteticValues>(ResourceLookup.GetString(674154),null);
// With bit 32 set, the full geosynthetic tables get the data; otherwise the simple tables get it.
// The other form is always called with null under its own key.
if((object)geosynteticValues!=null) {
if(((int)calculationOptions&32)==32) {
AppendGeosyntheticTables(this.DefaultContext,geosynteticValues,ResourceLookup.GetString(674206));
AppendGeosyntheticSimpleTables(this.DefaultContext,null,ResourceLookup.GetString(674218));
}
else {
AppendGeosyntheticSimpleTables(this.DefaultContext,geosynteticValues,ResourceLookup.GetString(674230));
AppendGeosyntheticTables(this.DefaultContext,null,ResourceLookup.GetString(674242));
}
}
else {
// With no geosynthetic values, both forms are called with null.
AppendGeosyntheticTables(this.DefaultContext,null,ResourceLookup.GetString(674254));
AppendGeosyntheticSimpleTables(this.DefaultContext,null,ResourceLookup.GetString(674266));
}
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674278),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674332),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674374),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674400),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674424),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674462),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674492),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674526),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674574),2);
// Adds a condition under the first key, based on how the boolean stored under the second key
// compares with true, as defined by the inherited helper.
this.AddEqualityConditionFromResult<bool>(result,ResourceLookup.GetString(674594),ResourceLookup.GetString(674628),true);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674662),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674678),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674702),2);
this.AppendIntValueFromResult(result,ResourceLookup.GetString(674728));
this.AppendIntValueFromResult(result,ResourceLookup.GetString(674750));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674790),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674808),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674828),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674846),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674866),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674888),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674912),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674966),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(674984),4);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675002),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675020),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675036),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675054),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675080),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675096),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675118),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675156),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675184),2);
// Another condition that records only whether a key is present.
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(675214),data.HasValue(ResourceLookup.GetString(675240)));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675264),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675288),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675312),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675342),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675386),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675422),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675462),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675488),3);
// A second deformation and summation pair, read from different result keys than the pair above.
this.AppendDeformTableFromResult(result,ResourceLookup.GetString(675516));
this.AppendSummTableFromResult(result,ResourceLookup.GetString(675546));
this.AddEqualityConditionFromResult<bool>(result,ResourceLookup.GetString(675590),ResourceLookup.GetString(675630),true);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675670),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675694),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675720),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675744),4);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675768),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675792),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675816),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675838),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675868),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675916),2);
this.AppendDeformTableFromResult(result,ResourceLookup.GetString(675948));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(675978),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676030),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676072),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676102),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676132),2);
// The variable is reused for a second geosynthetic lookup. The same bit-32 choice as in the first
// geosynthetic block applies, with a different set of keys.
geosynteticValues=data.GetValue<RoadBed.Calculations.Strength.GeosynteticValues>(ResourceLookup.GetString(676162),null);
if((object)geosynteticValues!=null) {
if(((int)calculationOptions&32)==32) {
AppendGeosyntheticTables(this.DefaultContext,geosynteticValues,ResourceLookup.GetString(676220));
AppendGeosyntheticSimpleTables(this.DefaultContext,null,ResourceLookup.GetString(676238));
}
else {
AppendGeosyntheticSimpleTables(this.DefaultContext,geosynteticValues,ResourceLookup.GetString(676256));
AppendGeosyntheticTables(this.DefaultContext,null,ResourceLookup.GetString(676274));
}
}
else {
AppendGeosyntheticTables(this.DefaultContext,null,ResourceLookup.GetString(676292));
AppendGeosyntheticSimpleTables(this.DefaultContext,null,ResourceLookup.GetString(676310));
}
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676328),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676354),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676384),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676412),2);
// The two calls build separate context arrays from two item lists. They differ only in the keys
// and in the done text used when an item's calculation succeeded.
this.AppendDisplacementContexts(result,ResourceLookup.GetString(676438),ResourceLookup.GetString(676464),RoadBed.Reports.ReportProperties.sDisplCalculationDone);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676490),2);
this.AppendDisplacementContexts(result,ResourceLookup.GetString(676518),ResourceLookup.GetString(676546),RoadBed.Reports.ReportProperties.sStaticCalculationDone);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676574),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676610),2);
// Stone bending tables, registered under the two keys given.
AppendBendStoneTables(result,ResourceLookup.GetString(676664),ResourceLookup.GetString(676700));
// The result layer table gets the same wear value and last-layer flag as the main layer table, but
// not the layer index.
AppendResultLayerTable(this.DefaultContext,result,ResourceLookup.GetString(676736),ResourceLookup.GetString(676778),wearValue,markLastLayer);
this.AppendStringValueFromResult(result,ResourceLookup.GetString(676820));
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(676846),2);
// Missing loading options read as 0, so both flags below are false and only the first of the four
// flag conditions is true.
RoadBed.Calculations.General.LoadingOptions loadingOptions=data.GetValue<RoadBed.Calculations.General.LoadingOptions>(ResourceLookup.GetString(676904),(RoadBed.Calculations.General.LoadingOptions)0);
this.DefaultContext.Values.AppendValue(ResourceLookup.GetString(676938),ReportLabels.LoadingOptionsText(loadingOptions));
// For example, options 6 (bits 2 and 4) give false, false, true, false for the four conditions
// below, and options 4 give false, true, false, true. Bit 2 always takes priority over bit 4.
bool loadingFlag4=((int)loadingOptions&4)==4;
bool loadingFlag2=((int)loadingOptions&2)==2;
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677008),!loadingFlag4&&!loadingFlag2);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677070),loadingFlag2?false:loadingFlag4);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677112),loadingFlag2);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677148),!loadingFlag2);
// These two conditions are always added as false, whatever the loading options are.
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677196),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677252),false);
// The outer key adds one float value and controls the inner pair. If the outer key is missing,
// both conditions are false. If only the outer key is present, the pair is true, false. If both
// keys are present, the pair is false, true and five more values are added.
if(data.HasValue(ResourceLookup.GetString(677288))) {
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(677308),3);
if(data.HasValue(ResourceLookup.GetString(677328))) {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677360),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677388),true);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(677440),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(677472),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(677508),2);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(677544),3);
this.AppendFloatValueFromResult(result,ResourceLookup.GetString(677582),3);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677614),true);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677642),false);
}
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677694),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677722),false);
}
// Each of these three presence checks adds a single condition, true when the key exists and false
// otherwise, under the key used in that branch.
if(data.HasValue(ResourceLookup.GetString(677774))) {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677826),true);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677868),false);
}
if(data.HasValue(ResourceLookup.GetString(677910))) {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(677962),true);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678004),false);
}
if(data.HasValue(ResourceLookup.GetString(678046))) {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678108),true);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678160),false);
}
// Reused by the blocks below. In each block an outer key decides whether the block applies, and an
// inner key's presence sets hasValue, which adds a string value and a pair of opposite conditions.
bool hasValue;
if(data.HasValue(ResourceLookup.GetString(678212))) {
hasValue=data.HasValue(ResourceLookup.GetString(678270));
if(hasValue) {
this.AppendStringValueFromResult(result,ResourceLookup.GetString(678320));
}
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678370),hasValue);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678416),!hasValue);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678464),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678512),false);
}
// Whichever path runs, this block adds four conditions. If the inner key is present, the three
// extra conditions are false. If it is missing, they come from a boolean option that defaults to
// true and from a range check.
if(data.HasValue(ResourceLookup.GetString(678558))) {
hasValue=data.HasValue(ResourceLookup.GetString(678608));
if(hasValue) {
this.AppendStringValueFromResult(result,ResourceLookup.GetString(678650));
}
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678692),hasValue);
if(hasValue) {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678760),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678800),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678850),false);
}
else {
bool optionValue=data.GetValue<bool>(ResourceLookup.GetString(678940),true);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(678966),!optionValue);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679006),optionValue);
double upperValue=data.GetValue<double>(ResourceLookup.GetString(679056),0);
double lowerValue=data.GetValue<double>(ResourceLookup.GetString(679100),0);
// True when the upper value is at least 0 and the lower value is at most 0. For example, 1.5 and
// -0.2 give true. Missing keys read as 0 and 0, which also gives true.
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679144),upperValue>=0&&lowerValue<=0);
}
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679234),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679272),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679312),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679362),false);
}
// Every path through this block adds six conditions: two for hasValue and four more. If the outer
// key is missing, all six are false.
if(data.HasValue(ResourceLookup.GetString(679452))) {
hasValue=data.HasValue(ResourceLookup.GetString(679506));
if(hasValue) {
this.AppendStringValueFromResult(result,ResourceLookup.GetString(679552));
}
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679598),hasValue);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679640),!hasValue);
if(hasValue) {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679684),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679776),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679868),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(679942),false);
}
else {
double limitValue=data.GetValue<double>(ResourceLookup.GetString(680036),0);
// A limit of 10 or more sets only the third condition. Below 10, the road type (default 1 when
// missing) sets one of two conditions. For example, a limit of 7.5 with no road type gives true
// for type 1 and false for type 0.
if(limitValue>=10) {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680074),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680166),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680258),true);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680332),false);
RoadBed.Calculations.General.CrossRoadType crossRoadType=data.GetValue<RoadBed.Calculations.General.CrossRoadType>(ResourceLookup.GetString(680406),(RoadBed.Calculations.General.CrossRoadType)1);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680440),crossRoadType==(RoadBed.Calculations.General.CrossRoadType)1);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680532),crossRoadType==(RoadBed.Calculations.General.CrossRoadType)0);
}
// This range check runs whether the limit is above or below 10, with the same rule as the earlier
// one: upper at least 0 and lower at most 0.
double upperValue=data.GetValue<double>(ResourceLookup.GetString(680624),0);
double lowerValue=data.GetValue<double>(ResourceLookup.GetString(680668),0);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680712),upperValue>=0&&lowerValue<=0);
}
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680806),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680850),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680892),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(680984),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681076),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681150),false);
}
if(data.HasValue(ResourceLookup.GetString(681244))) {
hasValue=data.HasValue(ResourceLookup.GetString(681292));
if(hasValue) {
this.AppendStringValueFromResult(result,ResourceLookup.GetString(681332));
}
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681372),hasValue);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681408),!hasValue);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681446),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681482),false);
}
if(data.HasValue(ResourceLookup.GetString(681520))) {
hasValue=data.HasValue(ResourceLookup.GetString(681566));
if(hasValue) {
this.AppendStringValueFromResult(result,ResourceLookup.GetString(681604));
}
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681642),hasValue);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681676),!hasValue);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681712),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681748),false);
}
// Every path adds three conditions. If the inner key is present, a string is added and two
// conditions are false. Otherwise one condition is true and another shows whether any strength
// item has an alpha different from 1.
if(data.HasValue(ResourceLookup.GetString(681782))) {
hasValue=data.HasValue(ResourceLookup.GetString(681834));
if(hasValue) {
this.AppendStringValueFromResult(result,ResourceLookup.GetString(681878));
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681922),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(681964),false);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682000),true);
// This lookup passes no default, so it relies on the single-argument GetValue overload when the
// key is missing. A null list leaves hasAlpha false.
System.Collections.Generic.IList<RoadBed.Calculations.Strength.StrengthCalculationItem> strengthItems=data.GetValue<System.Collections.Generic.IList<RoadBed.Calculations.Strength.StrengthCalculationItem>>(ResourceLookup.GetString(682042));
bool hasAlpha=false;
if(strengthItems!=null) {
for(int i=0;i<strengthItems.Count;i++) {
// The search stops at the first alpha that CompareValue finds unequal to 1. For example, alphas 1,
// 1, 0.8 set the flag at the third item.
if(RoadBed.FoundationClasses.ValueConverter.CompareValue(strengthItems[i].Alpha,1)!=0) {
hasAlpha=true;
break;
}
}
}
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682072),hasAlpha);
}
// This condition is added last in every present-key path, after the branch-specific conditions.
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682108),hasValue);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682148),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682188),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682230),false);
}
// The same two-condition pattern as before: a present inner key gives true, false and adds its
// string; a missing inner key gives false, true; a missing outer key gives false, false.
if(data.HasValue(ResourceLookup.GetString(682266))) {
hasValue=data.HasValue(ResourceLookup.GetString(682314));
if(hasValue) {
this.AppendStringValueFromResult(result,ResourceLookup.GetString(682354));
}
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682394),hasValue);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682430),!hasValue);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682468),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682504),false);
}
if(data.HasValue(ResourceLookup.GetString(682542))) {
hasValue=data.HasValue(ResourceLookup.GetString(682592));
if(hasValue) {
this.AppendStringValueFromResult(result,ResourceLookup.GetString(682634));
}
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682676),hasValue);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682714),!hasValue);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682754),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682792),false);
}
if(data.HasValue(ResourceLookup.GetString(682832))) {
hasValue=data.HasValue(ResourceLookup.GetString(682890));
if(hasValue) {
this.AppendStringValueFromResult(result,ResourceLookup.GetString(682940));
}
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(682990),hasValue);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(683036),!hasValue);
}
else {
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(683084),false);
this.DefaultContext.Conditions.Add(ResourceLookup.GetString(683130),false);
}
}
}

/// <summary>
/// Builds one sub-context per displacement item, each holding scalar values, a strength table, a
/// summation table and geosynthetic tables. The array is registered under the contexts key.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void AppendDisplacementContexts(RoadBed.FoundationClasses.CalculationResult result,string itemsKey,string contextsKey,string doneFormat) {
// Nothing is added unless ResourceLookup.Check(4428) returns true, so contextsKey is then left out
// of Contexts entirely.
if(ResourceLookup.Check(4428)) {
RoadBed.FoundationClasses.CalculationData data=result;
System.Collections.Generic.IList<RoadBed.Calculations.Strength.DisplCalculationItem> items=data.GetValue<System.Collections.Generic.IList<RoadBed.Calculations.Strength.DisplCalculationItem>>(itemsKey,null);
System.Collections.Generic.IList<RoadBed.Calculations.Construction.MaterialParametersLayer> layers=data.GetValue<System.Collections.Generic.IList<RoadBed.Calculations.Construction.MaterialParametersLayer>>(ResourceLookup.GetString(666642),null);
// Both the item list and the layer list must exist. Otherwise the contexts key is registered with
// an empty array (see the else branch).
if(items!=null&&layers!=null) {
// A missing options key reads as 0, so bit 32 is clear for every item below.
RoadBed.Calculations.General.CalculationOptions options=data.GetValue<RoadBed.Calculations.General.CalculationOptions>(ResourceLookup.GetString(666672),(RoadBed.Calculations.General.CalculationOptions)0);
RoadBed.Report.Templates.TemplateReportBuilder.Context[] contexts=new RoadBed.Report.Templates.TemplateReportBuilder.Context[items.Count];
for(int index=0;index<items.Count;index++) {
RoadBed.Report.Templates.TemplateReportBuilder.Context context=new RoadBed.Report.Templates.TemplateReportBuilder.Context();
RoadBed.Calculations.Strength.DisplCalculationItem item=items[index];
// Each item's Index must be a valid position in the layer list, because it is used directly to
// pick the layer whose caption is shown.
RoadBed.Calculations.Construction.MaterialParametersLayer layer=layers[item.Index];
context.Values.AppendValue(ResourceLookup.GetString(666714),layer.Caption);
context.Values.AppendValue(ResourceLookup.GetString(666738),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Z,2));
context.Values.AppendValue(ResourceLookup.GetString(666756),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.E1,2));
context.Values.AppendValue(ResourceLookup.GetString(666778),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.E2,2));
context.Values.AppendValue(ResourceLookup.GetString(666800),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Z,2));
// Product of Z and E1, rounded to two decimals. For example, Z 0.5 and E1 120 give 60.
context.Values.AppendValue(ResourceLookup.GetString(666824),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Z*item.E1,2));
context.Values.AppendValue(ResourceLookup.GetString(666844),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Gamma,5));
context.Values.AppendValue(ResourceLookup.GetString(666870),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Tau11,5));
context.Values.AppendValue(ResourceLookup.GetString(666896),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Tau11Arm,5));
context.Values.AppendValue(ResourceLookup.GetString(666930),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.FracD,3));
context.Values.AppendValue(ResourceLookup.GetString(666950),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.FracE,3));
context.Values.AppendValue(ResourceLookup.GetString(666974),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Tau11Nomogramm,5));
context.Values.AppendValue(ResourceLookup.GetString(667020),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Kd,2));
context.Values.AppendValue(ResourceLookup.GetString(667040),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Cn,3));
context.Values.AppendValue(ResourceLookup.GetString(667060),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Phi,3));
context.Values.AppendValue(ResourceLookup.GetString(667082),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.PhiSt,3));
context.Values.AppendValue(ResourceLookup.GetString(667118),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Kpr,5));
context.Values.AppendValue(ResourceLookup.GetString(667140),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Tpr,5));
context.Values.AppendValue(ResourceLookup.GetString(667162),RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Kzap,2));
// The done text is formatted with Kzap at two decimals when the item's calculation succeeded;
// otherwise the generic failed text is used.
if(item.CalcDone) {
context.Values.AppendValue(ResourceLookup.GetString(667186),string.Format(doneFormat,RoadBed.FoundationClasses.ValueConverter.FloatToStr(item.Kzap,2)));
}
else {
context.Values.AppendValue(ResourceLookup.GetString(667234),RoadBed.Reports.ReportProperties.sCalculationFailed);
}
string[] columns=new string[] {
ResourceLookup.GetString(667282),
ResourceLookup.GetString(667322),
ResourceLookup.GetString(667358),
ResourceLookup.GetString(667402),
ResourceLookup.GetString(667440),
ResourceLookup.GetString(667482),
ResourceLookup.GetString(667534),
ResourceLookup.GetString(667570),
ResourceLookup.GetString(667608)
};
// One row per strength sub-item, in the nine-column order listed above. The row values must stay
// in the same order as the column names.
RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer strengthTable=new RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer(columns,item.Items.Count);
for(int i=0;i<item.Items.Count;i++) {
RoadBed.Calculations.Strength.StrengthCalculationItem strengthItem=item.Items[i];
strengthTable.AppendValues(new string[] {
strengthItem.Number.ToString(),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(strengthItem.Ecom,2),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(strengthItem.Alpha,2),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(strengthItem.FracD,3),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(strengthItem.FracE,3),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(strengthItem.Nomogramm,4),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(strengthItem.Height,2),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(strengthItem.En,2),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(strengthItem.Ev,2)
});
}
// Sorted ascending with SortOrderComparer before it is registered, so the row order shown does not
// depend on the order of the list.
strengthTable.Sort(SortOrderComparer.Ascending);
context.Tables.Add(itemsKey,strengthTable);
columns=new string[] {
ResourceLookup.GetString(667646),
ResourceLookup.GetString(667686),
ResourceLookup.GetString(667714),
ResourceLookup.GetString(667742)
};
RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer summTable=new RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer(columns,item.SummItems.Count);
for(int i=0;i<item.SummItems.Count;i++) {
RoadBed.Calculations.Strength.SummCalculationItem summItem=item.SummItems[i];
// Summation rows are numbered by their position starting at 1, unlike strength rows, which use
// each item's own Number.
summTable.AppendValues(new string[] {
(i+1).ToString(),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(summItem.Height,2),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(summItem.E,2),
RoadBed.FoundationClasses.ValueConverter.FloatToStr(summItem.Value,3)
});
}
// The summation table key depends on whether itemsKey equals a specific lookup string, so the two
// displacement calls store their summation tables under different keys.
context.Tables.Add(itemsKey.Equals(ResourceLookup.GetString(667772))?ResourceLookup.GetString(667836):ResourceLookup.GetString(667798),summTable);
// The same bit-32 rule as in InitalizeValues, applied to each item's values. The form not chosen
// is called with null, and both key choices again depend on itemsKey.
if(((int)options&32)==32) {
AppendGeosyntheticTables(context,item.Values,itemsKey.Equals(ResourceLookup.GetString(667872))?ResourceLookup.GetString(667914):ResourceLookup.GetString(667898));
AppendGeosyntheticSimpleTables(context,null,itemsKey.Equals(ResourceLookup.GetString(667928))?ResourceLookup.GetString(667970):ResourceLookup.GetString(667954));
}
else {
AppendGeosyntheticTables(context,null,itemsKey.Equals(ResourceLookup.GetString(667984))?ResourceLookup.GetString(668026):ResourceLookup.GetString(668010));
AppendGeosyntheticSimpleTables(context,item.Values,itemsKey.Equals(ResourceLookup.GetString(668040))?ResourceLookup.GetString(668082):ResourceLookup.GetString(668066));
}
contexts[index]=context;
}
this.Contexts.Add(contextsKey,contexts);
}
else {
// The key is always added, with zero contexts, when either list is missing.
this.Contexts.Add(contextsKey,new RoadBed.Report.Templates.TemplateReportBuilder.Context[0]);
}
}
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void AppendLayerTableFromResult(RoadBed.FoundationClasses.CalculationResult result,string key,int layerIndex,double? wearValue,bool markLastLayer) {
// Adds the main layer table to the default context through the inherited AppendLayerTable, passing
// on the layer index, wear value and last-layer flag.
AppendLayerTable(this.DefaultContext,result,key,layerIndex,wearValue,markLastLayer);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void AppendResultLayerTable(RoadBed.Report.Templates.TemplateReportBuilder.Context context,RoadBed.FoundationClasses.CalculationResult result,string key,string reserveKey,double? wearValue,bool markLastLayer) {
// The check here has the opposite sense from the others: this method does nothing when
// ResourceLookup.Check(4432) returns true.
if(ResourceLookup.Check(4432)) {
return;
}
RoadBed.FoundationClasses.CalculationData data=result;
System.Collections.Generic.IList<RoadBed.Calculations.ResultCalculationItem> items=data.GetValue<System.Collections.Generic.IList<RoadBed.Calculations.ResultCalculationItem>>(key,null);
System.Collections.Generic.IList<RoadBed.Calculations.Construction.MaterialParametersLayer> layers=data.GetValue<System.Collections.Generic.IList<RoadBed.Calculations.Construction.MaterialParametersLayer>>(ResourceLookup.GetString(668096),null);
// If either list is missing, no table is added under the key.
if(items==null||layers==null) {
return;
}
string[] columns=new string[] {
ResourceLookup.GetString(668126),
ResourceLookup.GetString(668166),
ResourceLookup.GetString(668190),
ResourceLookup.GetString(668218),
ResourceLookup.GetString(668250),
ResourceLookup.GetString(668272),
ResourceLookup.GetString(668296),
ResourceLookup.GetString(668318),
ResourceLookup.GetString(668344)
};
// One row per layer, whether or not any result items match that layer.
RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer table=new RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer(columns,layers.Count);
for(int layerNumber=0;layerNumber<layers.Count;layerNumber++) {
RoadBed.Calculations.Construction.MaterialParametersLayer layer=layers[layerNumber];
string criteria=string.Empty;
string minValues=string.Empty;
string realValues=string.Empty;
string kprValues=string.Empty;
string kprtrValues=string.Empty;
string kzapValues=string.Empty;
// Only items for this layer whose Cryteria appears in ConditionKeys are kept. Each match adds one
// line to all six columns, so the lines match up across columns. For example, two matches give two
// lines in each cell.
for(int i=0;i<items.Count;i++) {
RoadBed.Calculations.ResultCalculationItem item=items[i];
if(item.LayerIndex!=layerNumber||!System.Linq.Enumerable.Contains<string>(ConditionKeys,item.Cryteria)) {
continue;
}
// A line break goes before every entry except the first. Whether an entry is the first is decided
// by the criteria text being non-empty.
if(criteria.Length>0) {
criteria+=System.Environment.NewLine;
minValues+=System.Environment.NewLine;
realValues+=System.Environment.NewLine;
kprValues+=System.Environment.NewLine;
kprtrValues+=System.Environment.NewLine;
kzapValues+=System.Environment.NewLine;
}
criteria+=ReportLabels.ReportSectionName(item.Cryteria);
// The remaining fields are added through string concatenation, so they appear in their default
// text form without the decimal formatting used elsewhere.
minValues+=item.MinValue;
realValues+=item.RealValue;
kprValues+=item.Kpr;
kprtrValues+=item.Kprtr;
kzapValues+=item.Kzap;
}
// The wear value is added only to the first layer's height. For example, a height of 40 with a
// wear of 5 shows as 45, formatted with no decimals.
double height=layerNumber==0&&wearValue.HasValue?layer.Height+wearValue.Value:layer.Height;
string[] row=new string[] {
(layerNumber+1).ToString(),
layer.Caption,
RoadBed.FoundationClasses.ValueConverter.FloatToStr(height,0),
criteria,
minValues,
realValues,
kprValues,
kprtrValues,
kzapValues
};
// Geosynthetic layers always get a fixed text in the height cell. This check comes first, so it
// wins even on the last layer. Otherwise the last layer gets another fixed text when markLastLayer
// is true.
if((object)layer.Material is RoadBed.Calculations.Materials.RoadBedGeosynthetics) {
row[2]=ResourceLookup.GetString(668368);
}
else if(markLastLayer&&layerNumber==layers.Count-1) {
row[2]=ResourceLookup.GetString(668374);
}
table.AppendValues(row);
}
// Rows are sorted ascending after they are all added, just as the strength table is.
table.Sort(SortOrderComparer.Ascending);
context.Tables.Add(key,table);
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void AppendCompactionFactor(RoadBed.Report.Templates.TemplateReportBuilder.Context context,RoadBed.FoundationClasses.CalculationResult result,string key) {
// A missing key reads as the CompactionFactor with value 4. The same key is used to store the
// label text in the context.
RoadBed.Calculations.General.CompactionFactor factor=((RoadBed.FoundationClasses.CalculationData)result).GetValue<RoadBed.Calculations.General.CompactionFactor>(key,(RoadBed.Calculations.General.CompactionFactor)4);
context.Values.AppendValue(key,ReportLabels.CompactionFactorAltText(factor));
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void AppendCompactionFactorFromResult(RoadBed.FoundationClasses.CalculationResult result,string key) {
// Runs the static compaction factor helper on this report's default context.
AppendCompactionFactor(this.DefaultContext,result,key);
}
}
}
