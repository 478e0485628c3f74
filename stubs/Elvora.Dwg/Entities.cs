// Stand-in for the maker's Elvora.Dwg.Entities (not in the repo, no registry serves it): the entity classes 001's
// DWG writers cast to and 002's drawers build, with the members they read, spelt as the callers spell them
// (PromtString, Dirrection, UserDefindTextPosition, Middel, VertecesCount, IndecesCount).
using System;
using System.Collections.Generic;
using Elvora.Cad.Foundation;

namespace Elvora.Dwg.Entities
{
    /// <summary>Base of all entities: placed in a block, with layer, linetype, colour and lineweight.</summary>
    public abstract class DwgEntity : DwgObject
    {
        protected DwgEntity()
        {
            Color = CadColor.ByLayer;
            LinetypeScale = 1.0;
            Lineweight = LineWeight.ByLayer;
        }

        public CadColor Color { get; set; }
        public DwgLayer Layer { get; set; }
        public DwgLinetype Linetype { get; set; }
        public double LinetypeScale { get; set; }
        public LineWeight Lineweight { get; set; }
        /// <summary>True when a field is attached to the entity.</summary>
        public bool HasField { get; set; }

        internal DwgBlock Owner { get; set; }

        /// <summary>The block the entity is in, or null.</summary>
        public DwgBlock FindBlock() { return Owner; }

        internal void Attach(Drawing drawing)
        {
            Drawing = drawing;
            if (drawing == null) return;
            if (Layer == null) Layer = drawing.Layers.Layer0;
            if (Linetype == null) Linetype = drawing.Linetypes.ByLayer;
            OnAttached(drawing);
        }

        protected virtual void OnAttached(Drawing drawing) { }
    }

    public class DwgLine : DwgEntity
    {
        public DwgLine() { }
        public DwgLine(Vector3D start, Vector3D end) { StartPoint = start; EndPoint = end; }

        public Vector3D StartPoint { get; set; }
        public Vector3D EndPoint { get; set; }
    }

    public class DwgCircle : DwgEntity
    {
        public Vector3D Center { get; set; }
        public double Radius { get; set; }
    }

    public class DwgArc : DwgEntity
    {
        public Vector3D Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
    }

    public class DwgPoint : DwgEntity
    {
        public Vector3D Position { get; set; }
    }

    public class DwgRay : DwgEntity
    {
        public Vector3D Position { get; set; }
        public Vector3D Dirrection { get; set; }
    }

    public class DwgSolid : DwgEntity
    {
        public Vector3D First { get; set; }
        public Vector3D Second { get; set; }
        public Vector3D Third { get; set; }
        public Vector3D Fourth { get; set; }
    }

    public enum TextAlignment
    {
        Left, Center, Right, Aligned, Middle, Fit,
        TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight,
    }

    /// <summary>Single-line text in a text style.</summary>
    public class DwgText : DwgEntity
    {
        public DwgText()
        {
            Content = string.Empty;
            Height = 2.5;
            Ratio = 1.0;
        }

        public string Content { get; set; }
        public Vector3D Position { get; set; }
        /// <summary>Second point used by every justification other than Left.</summary>
        public Vector3D TextAlignmentPoint { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        public double Ratio { get; set; }
        public double Oblique { get; set; }
        public DwgStyle Style { get; set; }
        public TextAlignment Justify { get; set; }
        public bool Backward { get; set; }
        public bool UpsideDown { get; set; }

        protected override void OnAttached(Drawing drawing)
        {
            if (Style == null) Style = drawing.Styles.Standard;
        }
    }

    [Flags]
    public enum AttributeFlags { None = 0, Invisible = 1, Constant = 2, Verify = 4, Preset = 8, LockPosition = 16 }

    public class DwgAttdef : DwgText
    {
        public DwgAttdef() { DefaultValue = string.Empty; PromtString = string.Empty; TagString = string.Empty; }

        public string DefaultValue { get; set; }
        public string PromtString { get; set; }
        public string TagString { get; set; }
        public AttributeFlags Flags { get; set; }
    }

    /// <summary>An attribute value an insert carries.</summary>
    public interface IAttrib
    {
        string TagString { get; }
    }

    public class DwgAttrib : DwgText, IAttrib
    {
        public DwgAttrib() { TagString = string.Empty; }

        public string TagString { get; set; }
        public AttributeFlags Flags { get; set; }

        /// <summary>Moves, turns and scales the attribute by the matrix.</summary>
        public void Transform(Matrix3D matrix)
        {
            Position = matrix.Transform(Position);
            TextAlignmentPoint = matrix.Transform(TextAlignmentPoint);
            Rotation += matrix.Rotation;
            Height *= matrix.ScaleY;
        }
    }

    /// <summary>A block reference.</summary>
    public class DwgInsert : DwgEntity
    {
        private readonly List<IAttrib> attribs = new List<IAttrib>();

        public DwgInsert() { Scale = Vector3D.One; }
        public DwgInsert(DwgBlock block) : this() { Block = block; }

        public DwgBlock Block { get; set; }
        public Vector3D Position { get; set; }
        public Vector3D Scale { get; set; }
        public double Rotation { get; set; }

        /// <summary>Block coordinates to drawing coordinates.</summary>
        public Matrix3D Matrix { get { return Matrix3D.FromPlacement(Position, Scale, Rotation); } }
        public Matrix3D InvertMatrix { get { return Matrix.Invert(); } }

        /// <summary>The attributes, in block coordinates.</summary>
        public IEnumerable<IAttrib> Attribs { get { return attribs; } }
        public bool HasAttribs { get { return attribs.Count > 0; } }

        public void AddAttrib(DwgAttrib attrib)
        {
            attrib.Owner = Owner;
            if (Drawing != null) attrib.Attach(Drawing);
            attribs.Add(attrib);
        }

        protected override void OnAttached(Drawing drawing)
        {
            foreach (IAttrib attrib in attribs) ((DwgAttrib)attrib).Attach(drawing);
        }
    }

    public enum BackgroundFillType { Not = 0, Fill = 1, Mask = 3 }

    /// <summary>Multi-line text in a box of RectangleWidth.</summary>
    public class DwgMText : DwgEntity
    {
        public DwgMText()
        {
            Content = string.Empty;
            Height = 2.5;
            LineSpacingFactor = 1.0;
            AttachmentPoint = AttachmentPoint.TopLeft;
            FillBoxScale = 1.5;
            BackgroundColor = CadColor.ByLayer;
        }

        public string Content { get; set; }
        public Vector3D Position { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        public DwgStyle Style { get; set; }
        public AttachmentPoint AttachmentPoint { get; set; }
        /// <summary>Box width; 0 means no wrapping.</summary>
        public double RectangleWidth { get; set; }
        public double RectangleHeight { get; set; }
        public double LineSpacingFactor { get; set; }
        /// <summary>Distance from one baseline to the next: 5/3 of the height times the line spacing factor.</summary>
        public double SpacingBetweenLines { get { return Height * 5.0 / 3.0 * LineSpacingFactor; } }
        public BackgroundFillType BackgroundFillType { get; set; }
        public CadColor BackgroundColor { get; set; }
        public double FillBoxScale { get; set; }
        public int TransparencyOfBackgroundFillColor { get; set; }

        /// <summary>
        /// The box the text fills, unrotated: character width is taken as 0.7 of the height (with the style's
        /// ratio), lines wrap at RectangleWidth and sit 5/3 of the height apart times the line spacing.
        /// </summary>
        public BoundingBox2D Bounds
        {
            get
            {
                double charWidth = Height * 0.7 * (Style != null ? Style.Ratio : 1.0);
                int perLine = RectangleWidth > 0 ? Math.Max(1, (int)(RectangleWidth / charWidth)) : int.MaxValue;
                int lines = 0, widest = 0;
                foreach (string paragraph in (Content ?? string.Empty).Replace("\\P", "\n").Split('\n'))
                {
                    int length = paragraph.Length;
                    int count = length == 0 ? 1 : (length + perLine - 1) / perLine;
                    lines += count;
                    widest = Math.Max(widest, Math.Min(length, perLine));
                }
                double width = widest * charWidth;
                double height = Height + (lines - 1) * SpacingBetweenLines;
                int a = (int)AttachmentPoint - 1;
                double left = Position.X - (a % 3) * width / 2;
                double top = Position.Y + (a / 3) * height / 2;
                return new BoundingBox2D(new Vector2D(left, top - height), new Vector2D(left + width, top));
            }
        }

        protected override void OnAttached(Drawing drawing)
        {
            if (Style == null) Style = drawing.Styles.Standard;
        }
    }

    public class DwgShape : DwgEntity
    {
        public DwgShape() { Size = 1.0; Ratio = 1.0; }

        public Vector3D Position { get; set; }
        public double Size { get; set; }
        public double Rotation { get; set; }
        public double Ratio { get; set; }
        public double Oblique { get; set; }
        public int ShapeIndex { get; set; }
        public DwgStyle Style { get; set; }
    }

    /// <summary>A 2D polyline with bulges.</summary>
    public class DwgPolyline : DwgEntity
    {
        private readonly List<BugleVector2D> vertices = new List<BugleVector2D>();

        public int Count { get { return vertices.Count; } }
        public BugleVector2D this[int index] { get { return vertices[index]; } }
        public void Add(BugleVector2D vertex) { vertices.Add(vertex); }

        public bool Closed { get; set; }
        public double Elevation { get; set; }
        public double Width { get; set; }
    }

    public class DwgPolyline3D : DwgEntity
    {
        private readonly List<Vector3D> vertices = new List<Vector3D>();

        public int Count { get { return vertices.Count; } }
        public Vector3D this[int index] { get { return vertices[index]; } }
        public void Add(Vector3D vertex) { vertices.Add(vertex); }

        public bool Closed { get; set; }
    }

    /// <summary>A mesh of vertices and faces; each face is four 1-based vertex numbers (0 for a triangle).</summary>
    public class DwgPolyfaceMesh : DwgEntity
    {
        private readonly List<Vector3D> vertices = new List<Vector3D>();
        private readonly List<int> indices = new List<int>();

        public int VertecesCount { get { return vertices.Count; } }
        public int IndecesCount { get { return indices.Count; } }
        public Vector3D GetVertex(int index) { return vertices[index]; }
        public int GetIndex(int index) { return indices[index]; }
        public void AddVertex(Vector3D vertex) { vertices.Add(vertex); }
        public void AddFace(int a, int b, int c, int d) { indices.Add(a); indices.Add(b); indices.Add(c); indices.Add(d); }
    }

    public class DwgSpline : DwgEntity
    {
        private readonly List<Vector3D> fitPoints = new List<Vector3D>();

        public DwgSpline() { Degree = 3; }

        public int Count { get { return fitPoints.Count; } }
        public Vector3D this[int index] { get { return fitPoints[index]; } }
        public void Add(Vector3D point) { fitPoints.Add(point); }

        public int Degree { get; set; }
        public Vector3D StartTangentVector { get; set; }
        public Vector3D EndTangentVector { get; set; }
    }

    public enum MLineJustification { Top = 0, Middel = 1, Bottom = 2 }

    public class DwgMLine : DwgEntity
    {
        private readonly List<Vector3D> vertices = new List<Vector3D>();

        public DwgMLine() { Scale = 1.0; }

        public int Count { get { return vertices.Count; } }
        public Vector3D this[int index] { get { return vertices[index]; } }
        public void Add(Vector3D vertex) { vertices.Add(vertex); }

        public bool Closed { get; set; }
        public MLineJustification Justification { get; set; }
        public double Scale { get; set; }
        public DwgMLineStyle Style { get; set; }
    }

    public class DwgHatch : DwgEntity
    {
        public DwgHatch()
        {
            BoundaryPath = new BoundaryPathList();
            PatternName = "SOLID";
            PatternType = HatchPatternType.Predefined;
            PatternScale = 1.0;
            IsSolid = true;
        }

        public BoundaryPathList BoundaryPath { get; private set; }

        private HatchPattern pattern;

        /// <summary>Setting a pattern makes the hatch a pattern hatch under that pattern's name.</summary>
        public HatchPattern Pattern
        {
            get { return pattern ?? new HatchPattern(PatternName); }
            set
            {
                pattern = value;
                if (value != null) { PatternName = value.Name; IsSolid = false; }
            }
        }

        public string PatternName { get; set; }
        public HatchPatternType PatternType { get; set; }
        public double PatternAngle { get; set; }
        public double PatternScale { get; set; }
        public bool PatternDouble { get; set; }
        public bool IsSolid { get; set; }
        public HatchStyle HatchStyle { get; set; }
        public double Elevation { get; set; }
    }

    /// <summary>Image transparency, 0 (opaque) to 255 as the writer stores it.</summary>
    public struct ImageTransparency
    {
        public ImageTransparency(byte value) { Value = value; }
        public byte Value;
    }

    /// <summary>A raster image placed in the drawing; Width and Height are its size in drawing units.</summary>
    public class DwgImage : DwgEntity
    {
        public DwgImage() { Visible = true; }

        public Vector3D Position { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Rotation { get; set; }
        /// <summary>Clip polygon in fractions of the image (0..1, Y up); null or fewer than 3 points: no clip.</summary>
        public Vector2F[] Clip { get; set; }
        public bool UseClip { get; set; }
        public bool Visible { get; set; }
        public ImageTransparency Transparency { get; set; }
        /// <summary>The image file shown (one definition, despite the plural name).</summary>
        public DwgImageDefinition ImageDefinitions { get; set; }
    }

    public class DwgViewport : DwgEntity
    {
    }

    /// <summary>
    /// Base of dimensions. Dimension variables set on the dimension itself (this["DIMTXT"] = 2.5f, ...) override its
    /// style; GetDefinedVariables lists them.
    /// </summary>
    public abstract class DwgDimension : DwgEntity
    {
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>();

        protected DwgDimension()
        {
            DimensionStyle = DwgDimensionStyle.Standard;
            TextOverride = string.Empty;
            LineSpacing = 1.0;
        }

        public DwgDimensionStyle DimensionStyle { get; set; }
        public double Elevation { get; set; }
        public double LineSpacing { get; set; }
        /// <summary>The measured value.</summary>
        public abstract double Measurement { get; }
        public Vector2D TextDefinitionPoint { get; set; }
        public string TextOverride { get; set; }
        public double TextRotation { get; set; }
        public bool UserDefindTextPosition { get; set; }

        public object this[string name]
        {
            get { object value; return variables.TryGetValue(name, out value) ? value : null; }
            set { if (value == null) variables.Remove(name); else variables[name] = value; }
        }

        public IEnumerable<KeyValuePair<string, object>> GetDefinedVariables() { return variables; }

        public double TextHeight
        {
            get { object v = this["DIMTXT"]; return v == null ? 2.5 : (float)v; }
            set { this["DIMTXT"] = (float)value; }
        }

        public AcDimArrowheadType Arrowhead1Type
        {
            get { object v = this["DIMBLK1"]; return v == null ? AcDimArrowheadType.ClosedFilled : (AcDimArrowheadType)v; }
            set { this["DIMBLK1"] = value; }
        }

        public AcDimArrowheadType Arrowhead2Type
        {
            get { object v = this["DIMBLK2"]; return v == null ? AcDimArrowheadType.ClosedFilled : (AcDimArrowheadType)v; }
            set { this["DIMBLK2"] = value; }
        }

        protected static double Distance(Vector2D a, Vector2D b) { return (b - a).Length; }
    }

    /// <summary>Aligned dimension between BasePoint1 and BasePoint2; the dimension line runs through UpperPoint1/2.</summary>
    public class DwgDimensionAligned : DwgDimension
    {
        public Vector2D BasePoint1 { get; set; }
        public Vector2D BasePoint2 { get; set; }
        public Vector2D UpperPoint1 { get; set; }
        public Vector2D UpperPoint2 { get; set; }
        /// <summary>Where the dimension line meets the second extension line.</summary>
        public Vector2D DefinitionPoint { get { return UpperPoint2; } set { UpperPoint2 = value; } }
        public override double Measurement { get { return Distance(BasePoint1, BasePoint2); } }
    }

    public class DwgDimensionAngular : DwgDimension
    {
        public Vector2D ArcDefinitionPoint { get; set; }
        public Vector2D DefinitionPoint { get; set; }
        public Vector2D ExtLine1StartPoint { get; set; }
        public Vector2D ExtLine2StartPoint { get; set; }
        public Vector2D ExtLine2EndPoint { get; set; }

        public override double Measurement
        {
            get
            {
                Vector2D d1 = DefinitionPoint - ExtLine1StartPoint, d2 = ExtLine2EndPoint - ExtLine2StartPoint;
                return Math.Abs(Math.Atan2(d1.X * d2.Y - d1.Y * d2.X, d1.X * d2.X + d1.Y * d2.Y));
            }
        }
    }

    public class DwgDimension3PointAngular : DwgDimension
    {
        public Vector2D ArcDefinitionPoint { get; set; }
        public Vector2D Center { get; set; }
        public Vector2D ExtLine1EndPoint { get; set; }
        public Vector2D ExtLine2EndPoint { get; set; }

        public override double Measurement
        {
            get
            {
                Vector2D d1 = ExtLine1EndPoint - Center, d2 = ExtLine2EndPoint - Center;
                return Math.Abs(Math.Atan2(d1.X * d2.Y - d1.Y * d2.X, d1.X * d2.X + d1.Y * d2.Y));
            }
        }
    }

    public class DwgDimensionArc : DwgDimension3PointAngular
    {
        public override double Measurement { get { return base.Measurement * Distance(Center, ExtLine1EndPoint); } }
    }

    public class DwgDimensionDiameter : DwgDimension
    {
        public Vector2D DefinitionPoint { get; set; }
        public Vector2D FirstPoint { get; set; }
        public override double Measurement { get { return Distance(DefinitionPoint, FirstPoint); } }
    }

    public class DwgDimensionOrdinate : DwgDimension
    {
        public Vector2D DefinitionPoint { get; set; }
        public Vector2D StartPoint { get; set; }
        public Vector2D EndPoint { get; set; }
        public AcOrdinateType OrdinateType { get; set; }

        public override double Measurement
        {
            get { return OrdinateType == AcOrdinateType.YCoordinateType ? StartPoint.Y - DefinitionPoint.Y : StartPoint.X - DefinitionPoint.X; }
        }
    }
}
