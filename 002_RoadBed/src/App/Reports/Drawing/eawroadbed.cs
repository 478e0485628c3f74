/*
 * Draws a scaled cross-section of road-bed layers as CAD entities into a drawing's active space,
 * and defines small data holders for result rows and labels. The static constructor registers
 * hatch patterns from a user file so that layers can later be filled by pattern name. LayoutLayers
 * turns the result's layer list into LayerSpec records, derives one vertical scale for the whole
 * stack and calls DrawLayer from top to bottom, feeding each layer's bottom in as the next layer's
 * top. DrawLayer emits the outline, hatch and thickness dimension of a layer. When the dimension
 * is too short for its text, DrawLayer moves the label onto a leader drawn by DrawLeaderLabel.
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
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime;
using System.Runtime.CompilerServices;
namespace App.Reports.Drawing{
internal class ResultDrawer{
protected const int ColumnCount = 20;
protected const int LineWeightIndex = 4;
protected const double TextHeight = 2.5;
protected const double HatchScale = 0.2;
protected const double LabelGap = 0.2;
protected Elvora.Dwg.Drawing drawing;
protected RoadBed.FoundationClasses.CalculationResult calculationResult;
protected string caption;
protected double sheetHeight;
/// <summary>
/// When false, DrawLayer still draws outlines and hatches but adds no thickness dimensions.
/// </summary>
protected bool isDimensioned;
protected List<Elvora.Cad.Foundation.Vector2D> points;
/// <summary>
/// Width of each layer rectangle drawn by DrawLayer.
/// </summary>
protected double columnOffset;
/// <summary>
/// Shared text entity reused by MeasureTextHeight and created on its first call.
/// </summary>
private static Elvora.Dwg.Entities.DwgMText measureText;
[MethodImpl(MethodImplOptions.NoInlining)] protected void AddEntity(Elvora.Dwg.Entities.DwgEntity entity){
drawing.ActiveSpace.Add(entity);
}
[MethodImpl(MethodImplOptions.NoInlining)] protected void AddLine(Elvora.Cad.Foundation.Vector2D start,Elvora.Cad.Foundation.Vector2D end){
drawing.ActiveSpace.AddLine(start,end);
}
[MethodImpl(MethodImplOptions.NoInlining)] protected void DrawSheetFrame(){
Elvora.Planchet.StandardSheetSettings settings = new Elvora.Planchet.StandardSheetSettings();
settings.Format = Elvora.Planchet.Format.A4;
settings.Order = 2;
Elvora.Planchet.StandardSheetDrawer.DrawSheet(drawing.ActiveSpace,settings);
}
[MethodImpl(MethodImplOptions.NoInlining)] public ResultDrawer(Elvora.Dwg.Drawing drawing,string caption,RoadBed.FoundationClasses.CalculationResult result){
isDimensioned = true;
this.drawing = drawing;
calculationResult = result;
this.caption = caption;
sheetHeight = 287;
}
/// <summary>
/// Runs once before the class is first used; only when ResourceLookup.ltx(4008) returns true does
/// it reset the measuring text and load patterns.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] static ResultDrawer(){
if(Localization.ResourceLookup.ltx(4008)){
measureText = null;
// Patterns come from a file resolved through UserPreferences.ResolveUserFile, and each one is
// added to the current pattern manager, where DrawLayer searches for them by name.
IList<Elvora.Dwg.HatchPattern>patterns = Elvora.Dwg.HatchPatternFileReader.LoadFromFile(App.Preferences.UserPreferences.Instance.ResolveUserFile(Localization.ResourceLookup.lty(616016)));
// A null list registers nothing, so DrawLayer's pattern search can come back empty and the hatch
// is then skipped.
if(patterns!=null){
foreach(Elvora.Dwg.HatchPattern pattern in patterns){
Elvora.Dwg.HatchPatternManager.Current.Add(pattern);
}
}
}
}
/// <summary>
/// Builds a multi-line text at (x, y) with text height 2.5 inside a width by height rectangle; the
/// caller must add it to the drawing.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] protected Elvora.Dwg.Entities.DwgMText CreateText(double x,double y,double width,double height,string text){
Elvora.Dwg.Entities.DwgMText mtext = new Elvora.Dwg.Entities.DwgMText();
mtext.Position = new Elvora.Cad.Foundation.Vector3D(x,y,0);
mtext.Content = text;
mtext.Height = 2.5;
mtext.RectangleHeight = height;
mtext.RectangleWidth = width;
return mtext;
}
/// <summary>
/// Sets the content and rectangle width on the shared text and reads its bounds height, so the
/// result depends on both the text and the width. Each call overwrites the shared instance.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] protected static double MeasureTextHeight(double x,double width,string text){
double height = 0;
double result;
if(measureText==null){
measureText = new Elvora.Dwg.Entities.DwgMText();
measureText.Height = 2.5;
measureText.Position = new Elvora.Cad.Foundation.Vector3D(0,0,0);
}
measureText.Content = text;
measureText.RectangleWidth = width;
height = measureText.Bounds.Height;
result = height;
return result;
}
/// <summary>
/// height is the drawing space for the whole stack; bottom returns the Y where the last drawn layer
/// ended, and extraHeight returns the summed layer thicknesses.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] protected void LayoutLayers(Elvora.Cad.Foundation.Vector2D origin,List<RoadBed.Calculations.Construction.MaterialParametersLayer>layers,double height,out double bottom,out double extraHeight){
if(Localization.ResourceLookup.ltx(4012)){
bottom = 0;
double total = 0;
// A fixed 10 units is reserved in the total, the same 10 that DrawLayer draws for a bottom ground
// layer.
double baseHeight = 10;
total = baseHeight;
LayerSpec[]specs = new LayerSpec[layers.Count];
for(int i = 0;i<layers.Count;i++){
RoadBed.Calculations.Construction.MaterialParametersLayer layer = layers[i];
// Only the last layer can be bottom ground, and only when its material is linked or not-linked
// ground; geosynthetic layers are flagged so DrawLayer draws them as a thin band.
LayerSpec spec = new LayerSpec{hatch = layer.Material.Hatch,thickness = layer.Height,label = RoadBed.FoundationClasses.ValueConverter.FloatToStr(layer.Height,1),isGeosynthetic = layer.Material is RoadBed.Calculations.Materials.RoadBedGeosynthetics,isBottomGround = i==layers.Count-
1 && (layer.Material is RoadBed.Calculations.Materials.RoadBedLinkedGround || layer.Material is RoadBed.Calculations.Materials.RoadBedNotLinkedGround)};
if(i==0){
RoadBed.Calculations.Construction.ConstructionOptions options = calculationResult.GetValue<RoadBed.Calculations.Construction.ConstructionOptions>(Localization.ResourceLookup.lty(616042),RoadBed.Calculations.Construction.ConstructionOptions.None);
// Without the AddRemediationLayerToEarth flag, the remediation thickness is folded into the first
// layer. For a 0.5 layer with 0.3 remediation, the thickness becomes 0.8, and the label shows that
// total followed by the original 0.5 in brackets.
if((options&RoadBed.Calculations.Construction.ConstructionOptions.AddRemediationLayerToEarth)!=RoadBed.Calculations.Construction.ConstructionOptions.AddRemediationLayerToEarth){
double remediation=calculationResult.GetValue(Localization.ResourceLookup.lty(616086),0d);
spec.thickness+=remediation;
spec.label = RoadBed.FoundationClasses.ValueConverter.FloatToStr(spec.thickness,1)+'('+RoadBed.FoundationClasses.ValueConverter.FloatToStr(layer.Height,1) +Localization.ResourceLookup.lty(616136);
}
}
total+=spec.thickness;
specs[i] = spec;
}
{
// One scale for all layers keeps their proportions. For example, layers of 0.2 and 0.3 over ground
// of 1.0 with height 100 give a total of 11.5 and a scale of about 8.70. They are drawn as 1.74,
// 2.61 and, with the ground forced to 10, 87.0.
double scale = height/total;
{
for(int i = 0;i<specs.Length;i++){
DrawLayer(specs[i],scale,origin,out bottom);
// Each layer starts where the previous one ended.
origin.Y = bottom;
}
// extraHeight is the sum of the layer thicknesses, including any added remediation; for an empty
// list it is 0, and bottom stays 0 rather than the origin's Y.
extraHeight = total-baseHeight;
}
}
}
else{
// When ResourceLookup.ltx(4012) returns false, nothing is drawn and both outputs are zero.
bottom = 0;
extraHeight = 0;
}
}
/// <summary>
/// Draws a leader from point: a 2 by 2 diagonal, then an 8-unit shelf along direction, with the
/// text centred 2.7 above the shelf. From (0,0) with direction -1, the vertices are (0,0), (-2,2)
/// and (-10,2), and the label sits at (-10,4.7). With direction 1, they are (0,0), (2,2) and
/// (10,2), and the label is at (2,4.7).
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] protected void DrawLeaderLabel(Elvora.Cad.Foundation.Vector2D point,string text,int direction){
if(Localization.ResourceLookup.ltx(4016)){
Elvora.Dwg.Entities.DwgPolyline leader = new Elvora.Dwg.Entities.DwgPolyline();
double shelfLength = 8.0;
leader.Add(new Elvora.Cad.Foundation.BugleVector2D(point));
point.X = point.X + 2 *direction;
point.Y = point.Y + 2;
leader.Add(new Elvora.Cad.Foundation.BugleVector2D(point));
point.X = point.X + shelfLength *direction;
leader.Add(new Elvora.Cad.Foundation.BugleVector2D(point));
AddEntity(leader);
Elvora.Dwg.Entities.DwgMText label;
// For a rightward leader, the label is placed at the shelf's start vertex rather than at its far
// end.
if(direction==1)point.X = leader[1].Vertex.X;
label = CreateText(point.X,point.Y+ 2.5 + 0.2,shelfLength,2.5,text);
label.AttachmentPoint = Elvora.Dwg.AttachmentPoint.MiddleCenter;
AddEntity(label);
}
}
/// <summary>
/// Returns in bottom the Y at which the next layer should start; when ResourceLookup.ltx(4020)
/// returns false, it returns top.Y and draws nothing.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] private void DrawLayer(LayerSpec spec,double scale,Elvora.Cad.Foundation.Vector2D top,out double bottom){
if(Localization.ResourceLookup.ltx(4020)){
double thickness = spec.thickness;
// Bottom ground is always drawn 10 units thick before scaling, whatever its stored thickness.
if(spec.isBottomGround)thickness = 10;
double drawnHeight = thickness*scale;
bottom = top.Y -drawnHeight;
double width = columnOffset;
double offset = 5;
Elvora.Cad.Foundation.Vector2D topPoint = new Elvora.Cad.Foundation.Vector2D(top.X,top.Y);
Elvora.Cad.Foundation.Vector2D bottomPoint = new Elvora.Cad.Foundation.Vector2D(top.X,bottom);
Elvora.Cad.Foundation.Vector2D dimensionTop = new Elvora.Cad.Foundation.Vector2D(top.X-offset,top.Y);
Elvora.Cad.Foundation.Vector2D dimensionBottom = new Elvora.Cad.Foundation.Vector2D(top.X-offset,bottom);
Elvora.Cad.Foundation.Vector2D topLeft = topPoint;
Elvora.Cad.Foundation.Vector2D topRight = new Elvora.Cad.Foundation.Vector2D(topLeft.X+width,topLeft.Y);
Elvora.Cad.Foundation.Vector2D bottomLeft = bottomPoint;
Elvora.Cad.Foundation.Vector2D bottomRight = new Elvora.Cad.Foundation.Vector2D(bottomLeft.X+width,bottomLeft.Y);
// Only ordinary layers get a thickness dimension, placed 5 units left of the layer, with oblique
// ticks and the layer label as its text.
if(!spec.isBottomGround && !spec.isGeosynthetic){
if(isDimensioned){
Elvora.Dwg.Entities.DwgDimensionAligned dimension = new Elvora.Dwg.Entities.DwgDimensionAligned{BasePoint1 = topPoint,UpperPoint1 = dimensionTop,BasePoint2 = bottomPoint,UpperPoint2 = dimensionBottom};
dimension.TextHeight = 2.5;
dimension.Arrowhead1Type = Elvora.Dwg.AcDimArrowheadType.Oblique;
dimension.Arrowhead2Type = Elvora.Dwg.AcDimArrowheadType.Oblique;
dimension.TextOverride = spec.label;
// Below 6.5 drawn units, the dimension text is replaced and the label moves onto a leftward leader
// that starts at the midpoint of the dimension line.
if(drawnHeight<6.5){
dimension.TextOverride = Localization.ResourceLookup.lty(616144);
DrawLeaderLabel(new Elvora.Cad.Foundation.Vector2D(dimension.UpperPoint1.X,(dimension.UpperPoint1.Y+dimension.UpperPoint2.Y)/2),spec.label,-1);
}
AddEntity(dimension);
}
}
else {
// Bottom ground's lower-right corner is raised to mid-height, which gives it a slanted right edge;
// a geosynthetic becomes a band 1 unit tall centred on the layer top.
if(spec.isBottomGround)bottomRight = new Elvora.Cad.Foundation.Vector2D(bottomRight.X,(bottomRight.Y+topRight.Y)/2);
else {
topLeft = new Elvora.Cad.Foundation.Vector2D(topPoint.X,topPoint.Y+0.5);
bottomLeft = new Elvora.Cad.Foundation.Vector2D(topPoint.X,topPoint.Y-0.5);
topRight = new Elvora.Cad.Foundation.Vector2D(bottomLeft.X+width,topLeft.Y);
bottomRight = new Elvora.Cad.Foundation.Vector2D(bottomLeft.X+width,bottomLeft.Y);
}
// Both special cases report their own top as bottom, so they take no vertical room in the stack.
bottom = top.Y;
}
// The outline repeats topLeft as its last vertex to close the shape, and its vertices also form
// the hatch boundary.
Elvora.Dwg.Entities.DwgPolyline outline = new Elvora.Dwg.Entities.DwgPolyline();
outline.Add(new Elvora.Cad.Foundation.BugleVector2D(topLeft));
outline.Add(new Elvora.Cad.Foundation.BugleVector2D(bottomLeft));
outline.Add(new Elvora.Cad.Foundation.BugleVector2D(bottomRight));
outline.Add(new Elvora.Cad.Foundation.BugleVector2D(topRight));
outline.Add(new Elvora.Cad.Foundation.BugleVector2D(topLeft));
Elvora.Dwg.Entities.DwgHatch hatch = new Elvora.Dwg.Entities.DwgHatch();
if(!string.IsNullOrEmpty(spec.hatch)){
Elvora.Dwg.HatchPattern pattern=Elvora.Dwg.HatchPatternManager.Current.Search(spec.hatch);
if(pattern!=null){
hatch.PatternScale = 0.2;
hatch.Pattern = pattern;
Elvora.Dwg.PolylineBoundaryPath boundary = new Elvora.Dwg.PolylineBoundaryPath();
for(int i = 0;i<outline.Count;i++){
boundary.Add(outline[i]);
}
hatch.BoundaryPath.Add(boundary);
AddEntity(hatch);
}
}
AddEntity(outline);
}
else bottom = top.Y;
}
/// <summary>
/// Holds one result row; on a fresh row every string is empty, both bounds are zero and the item
/// list already exists.
/// </summary>
protected class ResultRow{
public string caption;
public string note;
public double lower;
public double upper;
public string unit;
public List<RoadBed.Calculations.ResultCalculationItem>items;
[MethodImpl(MethodImplOptions.NoInlining)] public ResultRow(){
caption = string.Empty;
note = string.Empty;
lower = 0;
upper = 0;
unit = string.Empty;
items = new List<RoadBed.Calculations.ResultCalculationItem>();
}
}
/// <summary>
/// Keeps five label texts in fixed slots 0 to 4 (title, unit, note, source, remark), each paired
/// with the code given for that slot in the constructor; slots that were never set hold null.
/// </summary>
protected class LabelTable : IEnumerable<KeyValuePair<int,string>>{
private string[]values;
private int[]codes;
[MethodImpl(MethodImplOptions.NoInlining)] public LabelTable(int titleCode,int unitCode,int noteCode,int sourceCode,int remarkCode){
values = new string[5];
codes = new int[]{titleCode,unitCode,noteCode,sourceCode,remarkCode};
}
/// <summary>
/// Yields (code, text) pairs in slot order, title first; the non-generic enumerator below yields
/// the same sequence.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public IEnumerator<KeyValuePair<int,string>>GetEnumerator(){
for(int i = 0;i<values.Length;i++){
yield return new KeyValuePair<int,string>(codes[i],values[i]);
}
}
[MethodImpl(MethodImplOptions.NoInlining)] IEnumerator IEnumerable.GetEnumerator(){
for(int i = 0;i<values.Length;i++){
yield return new KeyValuePair<int,string>(codes[i],values[i]);
}
}
[MethodImpl(MethodImplOptions.NoInlining)] public string GetTitle(){
string value = values[0];
return value;
}
[MethodImpl(MethodImplOptions.NoInlining)] public void SetTitle(string value){
values[0] = value;
}
[MethodImpl(MethodImplOptions.NoInlining)] public string GetUnit(){
string value = values[1];
return value;
}
[MethodImpl(MethodImplOptions.NoInlining)] public void SetUnit(string value){
values[1] = value;
}
[MethodImpl(MethodImplOptions.NoInlining)] public string GetNote(){
string value = values[2];
return value;
}
[MethodImpl(MethodImplOptions.NoInlining)] public void SetNote(string value){
values[2] = value;
}
[MethodImpl(MethodImplOptions.NoInlining)] public string GetSource(){
string value = values[3];
return value;
}
[MethodImpl(MethodImplOptions.NoInlining)] public void SetSource(string value){
values[3] = value;
}
[MethodImpl(MethodImplOptions.NoInlining)] public string GetRemark(){
string value = values[4];
return value;
}
[MethodImpl(MethodImplOptions.NoInlining)] public void SetRemark(string value){
values[4] = value;
}
}
/// <summary>
/// Per-layer drawing input built by LayoutLayers and read by DrawLayer; hatch is a pattern name
/// looked up in the pattern manager.
/// </summary>
private struct LayerSpec{
public bool isBottomGround;
public bool isGeosynthetic;
public double thickness;
public string label;
public string hatch;
}
}
}
