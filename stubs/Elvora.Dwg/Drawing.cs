// Stand-in for the maker's Elvora.Dwg drawing model (not in the repo, no registry serves it): the drawing and its
// tables (blocks, layers, linetypes, text styles, layouts, image definitions, layer states and filters) with the
// members 001's DWG writers and 002's drawers call, spellings as the callers use them (IsHiden, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using Elvora.Cad.Foundation;
using Elvora.Dwg.Entities;
using Elvora.FoundationClasses.Undo;

namespace Elvora.Dwg
{
    /// <summary>DWG file versions; the number is the one the writers compare against.</summary>
    public enum ACadVersion
    {
        AC1012 = 4,
        AC1014 = 5,
        AC1015 = 6,
        AC1018 = 7,
        AC1021 = 8,
    }

    /// <summary>Lineweights in hundredths of a millimetre, with the three special values.</summary>
    public enum LineWeight
    {
        Default = -3,
        ByBlock = -2,
        ByLayer = -1,
        W000 = 0, W005 = 5, W009 = 9, W013 = 13, W015 = 15, W018 = 18, W020 = 20, W025 = 25, W030 = 30,
        W035 = 35, W040 = 40, W050 = 50, W053 = 53, W060 = 60, W070 = 70, W080 = 80, W090 = 90, W100 = 100,
        W106 = 106, W120 = 120, W140 = 140, W158 = 158, W200 = 200, W211 = 211,
    }

    /// <summary>
    /// A drawing: its tables and the space new entities go to. Changes made to a table while a transaction is open
    /// (UpdateLoop.BeginTransaction) are undone by UpdateLoop.Rollback.
    /// </summary>
    public class Drawing : ITransactable
    {
        private readonly List<List<Action>> undoLevels = new List<List<Action>>();

        public Drawing()
        {
            Linetypes = new DwgLinetypes(this);
            Layers = new DwgLayers(this);
            Styles = new DwgStyles(this);
            Blocks = new DwgBlocks(this);
            Layouts = new DwgLayouts(this);
            ImageDefinitions = new DwgImageDefinitions(this);
            LayerStates = new DwgLayersStates(this);
            Filters = new DwgLayersFilters(this);

            Linetypes.Add(new DwgLinetype("ByBlock") { IsSystem = true });
            Linetypes.Add(new DwgLinetype("ByLayer") { IsSystem = true });
            Linetypes.Add(new DwgLinetype("Continuous") { Description = "Solid line" });
            Layers.Add(new DwgLayer("0"));
            Styles.Add(new DwgStyle("Standard") { FileName = "txt" });
            DwgBlock model = new DwgBlock("*Model_Space") { IsPaperOrModel = true };
            DwgBlock paper = new DwgBlock("*Paper_Space") { IsPaperOrModel = true };
            Blocks.Add(model);
            Blocks.Add(paper);
            Layouts.Add(new DwgLayout("Model", model) { IsModel = true, PaperWidth = 297, PaperHeight = 210 });
            Layouts.Add(new DwgLayout("Layout1", paper) { PaperWidth = 297, PaperHeight = 210 });
            ActiveSpace = model;
        }

        public DwgLinetypes Linetypes { get; private set; }
        public DwgLayers Layers { get; private set; }
        public DwgStyles Styles { get; private set; }
        public DwgBlocks Blocks { get; private set; }
        public DwgLayouts Layouts { get; private set; }
        public DwgImageDefinitions ImageDefinitions { get; private set; }
        public DwgLayersStates LayerStates { get; private set; }
        public DwgLayersFilters Filters { get; private set; }

        /// <summary>The block new entities are drawn into; model space unless set.</summary>
        public DwgBlock ActiveSpace { get; set; }

        private DwgStyle activeStyle;

        /// <summary>The text style new texts take; Standard unless set (002's LayerSectionDrawer reads it).</summary>
        public DwgStyle ActiveStyle
        {
            get { return activeStyle ?? Styles.Standard; }
            set { activeStyle = value; }
        }

        void ITransactable.BeginTransaction()
        {
            undoLevels.Add(new List<Action>());
        }

        void ITransactable.Rollback()
        {
            if (undoLevels.Count == 0) return;
            List<Action> level = undoLevels[undoLevels.Count - 1];
            undoLevels.RemoveAt(undoLevels.Count - 1);
            for (int i = level.Count - 1; i >= 0; i--)
                level[i]();
        }

        /// <summary>Remembers how to undo a change when a transaction is open.</summary>
        internal void RecordUndo(Action undo)
        {
            if (undoLevels.Count > 0)
                undoLevels[undoLevels.Count - 1].Add(undo);
        }
    }

    public abstract class DwgObject
    {
        public Drawing Drawing { get; internal set; }
    }

    public abstract class DwgNamedObject : DwgObject
    {
        protected DwgNamedObject(string name) { Name = name; }

        public string Name { get; set; }
        /// <summary>Position in its table.</summary>
        public int Index { get; internal set; }
        public bool IsHiden { get; set; }
        public bool IsSystem { get; set; }

        public override string ToString() { return Name; }
    }

    /// <summary>A named table; entries are found by position or (case-insensitive) name, a missing name gives null.</summary>
    public abstract class DwgTable<T> : DwgObject, IEnumerable<T> where T : DwgNamedObject
    {
        private readonly List<T> items = new List<T>();

        protected DwgTable(Drawing drawing) { Drawing = drawing; }

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        public T this[string name]
        {
            get
            {
                if (name == null) return null;
                foreach (T item in items)
                    if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
                        return item;
                return null;
            }
        }

        public virtual T Add(T item)
        {
            item.Drawing = Drawing;
            item.Index = items.Count;
            items.Add(item);
            OnAdded(item);
            Drawing.RecordUndo(() => Remove(item));
            return item;
        }

        public void Remove(T item)
        {
            items.Remove(item);
            for (int i = 0; i < items.Count; i++) items[i].Index = i;
        }

        protected virtual void OnAdded(T item) { }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class DwgLinetypes : DwgTable<DwgLinetype>
    {
        internal DwgLinetypes(Drawing drawing) : base(drawing) { }

        public DwgLinetype ByBlock { get { return this["ByBlock"]; } }
        public DwgLinetype ByLayer { get { return this["ByLayer"]; } }
        public DwgLinetype Continuous { get { return this["Continuous"]; } }
    }

    public class DwgLinetype : DwgNamedObject
    {
        public DwgLinetype(string name) : base(name) { Description = string.Empty; }

        public string Description { get; set; }
        /// <summary>Dashes of the linetype; null for a solid line.</summary>
        public LinetypePattern LinetypePattern { get; set; }
    }

    /// <summary>The dashes, dots, shapes and texts of a linetype or of a hatch pattern line.</summary>
    public class LinetypePattern : List<LinetypePatternItem>
    {
        public double TotalPatternLength
        {
            get
            {
                double total = 0;
                foreach (LinetypePatternItem item in this) total += Math.Abs(item.DashDotLength);
                return total;
            }
        }
    }

    public class LinetypePatternItem
    {
        public LinetypePatternItem() { Scale = 1.0; }
        public LinetypePatternItem(double length) : this() { DashDotLength = length; }

        /// <summary>Dash length; negative is a gap, zero a dot.</summary>
        public double DashDotLength { get; set; }
        public bool IsAbsoluteRotation { get; set; }
        public bool IsShape { get; set; }
        public int ShapeNumber { get; set; }
        public bool IsTextString { get; set; }
        public string TextString { get; set; }
        /// <summary>Name of the text style of a shape or text element.</summary>
        public string Style { get; set; }
        public double XOffset { get; set; }
        public double YOffset { get; set; }
        public double Scale { get; set; }
        public double Rotation { get; set; }
    }

    public class DwgLayers : DwgTable<DwgLayer>
    {
        internal DwgLayers(Drawing drawing) : base(drawing) { }

        public DwgLayer Layer0 { get { return this["0"]; } }

        protected override void OnAdded(DwgLayer item)
        {
            if (item.Linetype == null) item.Linetype = Drawing.Linetypes.Continuous;
        }
    }

    public class DwgLayer : DwgNamedObject
    {
        public DwgLayer(string name) : base(name)
        {
            Color = new CadColor(7);
            Lineweight = LineWeight.Default;
            Enable = true;
            Visible = true;
            Plottable = true;
            Description = string.Empty;
        }

        public CadColor Color { get; set; }
        public string Description { get; set; }
        /// <summary>False for a frozen layer.</summary>
        public bool Enable { get; set; }
        public DwgLinetype Linetype { get; set; }
        public LineWeight Lineweight { get; set; }
        public bool Plottable { get; set; }
        public bool Visible { get; set; }
    }

    public class DwgStyles : DwgTable<DwgStyle>
    {
        internal DwgStyles(Drawing drawing) : base(drawing) { }

        public DwgStyle Standard { get { return this["Standard"]; } }
    }

    /// <summary>A font file a text style uses.</summary>
    public class DwgFont
    {
        public DwgFont(string filePath) { FilePath = filePath; }

        /// <summary>Full path of the font file, or empty when it is not on this machine.</summary>
        public string FilePath { get; private set; }
    }

    public class DwgStyle : DwgNamedObject
    {
        private string fileName = string.Empty;

        public DwgStyle(string name) : base(name)
        {
            Ratio = 1.0;
            LastUsedHeight = 2.5;
        }

        /// <summary>The font file name as stored in the drawing.</summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value ?? string.Empty; }
        }

        /// <summary>The font file: FileName as given when it is a path to an existing file, else looked for in the system fonts folder.</summary>
        public DwgFont Font
        {
            get
            {
                if (System.IO.File.Exists(fileName)) return new DwgFont(System.IO.Path.GetFullPath(fileName));
                string fonts = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                string path = string.IsNullOrEmpty(fonts) || fileName.Length == 0 ? string.Empty : System.IO.Path.Combine(fonts, fileName);
                return new DwgFont(System.IO.File.Exists(path) ? path : string.Empty);
            }
        }

        public double Height { get; set; }
        public double LastUsedHeight { get; set; }
        public double Ratio { get; set; }
        public double Oblique { get; set; }
        public bool Backward { get; set; }
        public bool UpsideDown { get; set; }
        public bool IsShape { get; set; }
    }

    public class DwgBlocks : DwgTable<DwgBlock>
    {
        internal DwgBlocks(Drawing drawing) : base(drawing) { }

        public DwgBlock ModelSpace { get { return this["*Model_Space"]; } }
        public DwgBlock PaperSpace { get { return this["*Paper_Space"]; } }
    }

    /// <summary>A block: a named list of entities. Model and paper space are blocks too.</summary>
    public class DwgBlock : DwgNamedObject
    {
        private readonly List<DwgEntity> entities = new List<DwgEntity>();

        public DwgBlock(string name) : base(name)
        {
            Description = string.Empty;
            XrefPathName = string.Empty;
        }

        public int Count { get { return entities.Count; } }
        public DwgEntity this[int index] { get { return entities[index]; } }

        public string Description { get; set; }
        public bool IsOverlaid { get; set; }
        public bool IsPaperOrModel { get; set; }
        public bool IsUnloaded { get; set; }
        public bool IsXref { get; set; }
        /// <summary>Base point.</summary>
        public Vector3D Position { get; set; }
        public string XrefPathName { get; set; }

        /// <summary>Adds an entity; an entity with no layer or linetype gets layer 0 and ByLayer.</summary>
        public DwgEntity Add(DwgEntity entity)
        {
            entity.Owner = this;
            entity.Attach(Drawing);
            entities.Add(entity);
            if (Drawing != null) Drawing.RecordUndo(() => entities.Remove(entity));
            return entity;
        }

        public DwgLine AddLine(Vector2D start, Vector2D end)
        {
            DwgLine line = new DwgLine(start, end);
            Add(line);
            return line;
        }
    }

    public class DwgLayouts : DwgTable<DwgLayout>
    {
        internal DwgLayouts(Drawing drawing) : base(drawing) { }
    }

    /// <summary>A layout (model or a paper sheet); sizes in millimetres.</summary>
    public class DwgLayout : DwgNamedObject
    {
        public DwgLayout(string name, DwgBlock paperSpace) : base(name)
        {
            PaperSpace = paperSpace;
            PrinterName = string.Empty;
        }

        public bool IsModel { get; set; }
        public DwgBlock PaperSpace { get; set; }
        public double PaperWidth { get; set; }
        public double PaperHeight { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
        public double TopMargin { get; set; }
        public double BottomMargin { get; set; }
        public Vector2D PaperImageOrigin { get; set; }
        public string PrinterName { get; set; }
    }

    public class DwgImageDefinitions : DwgTable<DwgImageDefinition>
    {
        internal DwgImageDefinitions(Drawing drawing) : base(drawing) { }
    }

    /// <summary>A raster image file an image entity shows; Width and Height in pixels.</summary>
    public class DwgImageDefinition : DwgNamedObject
    {
        public DwgImageDefinition(string fullPath, int width, int height) : base(System.IO.Path.GetFileNameWithoutExtension(fullPath))
        {
            FullPath = fullPath;
            Width = width;
            Height = height;
        }

        public string FullPath { get; private set; }
        public string Filename { get { return System.IO.Path.GetFileName(FullPath); } }
        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    /// <summary>A multiline style: its element lines, ends and fill.</summary>
    public class DwgMLineStyle : DwgNamedObject
    {
        private readonly List<DwgMLineStyleElement> elements = new List<DwgMLineStyleElement>();

        public DwgMLineStyle(string name) : base(name)
        {
            Description = string.Empty;
            StartAngle = Math.PI / 2;
            EndAngle = Math.PI / 2;
            FillColor = CadColor.ByLayer;
        }

        public int Count { get { return elements.Count; } }
        public DwgMLineStyleElement this[int index] { get { return elements[index]; } }
        public void Add(DwgMLineStyleElement element) { elements.Add(element); }

        public string Description { get; set; }
        public int Flags { get; set; }
        public CadColor FillColor { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }

        public double MaxOffset
        {
            get { double m = 0; foreach (DwgMLineStyleElement e in elements) m = Math.Max(m, e.Offset); return m; }
        }

        public double MinOffset
        {
            get { double m = 0; foreach (DwgMLineStyleElement e in elements) m = Math.Min(m, e.Offset); return m; }
        }
    }

    public class DwgMLineStyleElement
    {
        public double Offset { get; set; }
        public CadColor Color { get; set; }
        public DwgLinetype Linetype { get; set; }
    }

    public enum AcDimArrowheadType
    {
        ClosedFilled = 0, ClosedBlank, Closed, Dot, ArchitecturalTick, Oblique, Open, Origin, Origin2, Open90, Open30,
        DotSmall, DotBlank, Small, BoxBlank, BoxFilled, DatumBlank, DatumFilled, Integral, None, UserDefined,
    }

    public enum AcOrdinateType
    {
        XCoordinateType = 0,
        YCoordinateType = 1,
    }

    public enum AttachmentPoint
    {
        TopLeft = 1, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight,
    }

    /// <summary>A dimension style, and the names of the dimension variables that name arrow blocks.</summary>
    public class DwgDimensionStyle : DwgNamedObject
    {
        public const string DIM_BLK_Name = "DIMBLK_NAME";
        public const string DIM_BLK1_Name = "DIMBLK1_NAME";
        public const string DIM_BLK2_Name = "DIMBLK2_NAME";

        public static readonly DwgDimensionStyle Standard = new DwgDimensionStyle("Standard");

        public DwgDimensionStyle(string name) : base(name) { }

        /// <summary>The block name AutoCAD gives a standard arrowhead; empty for closed filled.</summary>
        public static string GetArrowName(AcDimArrowheadType type)
        {
            switch (type)
            {
                case AcDimArrowheadType.ClosedFilled: return string.Empty;
                case AcDimArrowheadType.ArchitecturalTick: return "_ARCHTICK";
                case AcDimArrowheadType.Open90: return "_OPEN90";
                case AcDimArrowheadType.Open30: return "_OPEN30";
                case AcDimArrowheadType.DotSmall: return "_DOTSMALL";
                case AcDimArrowheadType.DotBlank: return "_DOTBLANK";
                case AcDimArrowheadType.BoxBlank: return "_BOXBLANK";
                case AcDimArrowheadType.BoxFilled: return "_BOXFILLED";
                case AcDimArrowheadType.DatumBlank: return "_DATUMBLANK";
                case AcDimArrowheadType.DatumFilled: return "_DATUMFILLED";
                case AcDimArrowheadType.UserDefined: return string.Empty;
                default: return "_" + type.ToString().ToUpperInvariant();
            }
        }
    }

    public enum RestoreLayerProperties
    {
        None = 0, Visible = 1, Enable = 2, Lock = 4, Plottable = 8, Color = 16, Linetype = 32, Lineweight = 64, All = 127,
    }

    /// <summary>The saved layer states of a drawing.</summary>
    public class DwgLayersStates : DwgObject
    {
        private readonly List<DwgLayersState> states = new List<DwgLayersState>();

        internal DwgLayersStates(Drawing drawing) { Drawing = drawing; }

        public int Count { get { return states.Count; } }
        public DwgLayersState this[int index] { get { return states[index]; } }

        public void Add(DwgLayersState state)
        {
            state.Drawing = Drawing;
            states.Add(state);
        }
    }

    /// <summary>One saved layer state: the properties of each layer at the time it was saved.</summary>
    public class DwgLayersState : DwgObject, IEnumerable<DwgLayerStateItem>
    {
        private readonly List<DwgLayerStateItem> items = new List<DwgLayerStateItem>();

        public DwgLayersState(string name)
        {
            Name = name;
            Description = string.Empty;
            ActiveLayer = "0";
            RestoreLayerProperties = RestoreLayerProperties.All;
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public string ActiveLayer { get; set; }
        public RestoreLayerProperties RestoreLayerProperties { get; set; }

        public void Add(DwgLayerStateItem item) { items.Add(item); }

        /// <summary>Saves the current properties of every layer of the drawing.</summary>
        public static DwgLayersState FromLayers(string name, DwgLayers layers)
        {
            DwgLayersState state = new DwgLayersState(name);
            foreach (DwgLayer layer in layers)
                state.Add(new DwgLayerStateItem { Name = layer.Name, Visible = layer.Visible, Enable = layer.Enable, Plottable = layer.Plottable, Color = layer.Color, Linetype = layer.Linetype, Lineweight = layer.Lineweight });
            return state;
        }

        public IEnumerator<DwgLayerStateItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class DwgLayerStateItem
    {
        public string Name { get; set; }
        public bool Visible { get; set; }
        public bool Enable { get; set; }
        public bool Plottable { get; set; }
        public CadColor Color { get; set; }
        public DwgLinetype Linetype { get; set; }
        public LineWeight Lineweight { get; set; }
    }

    /// <summary>Layer filters; each filter may hold child filters.</summary>
    public class DwgLayersFilters : DwgObject, IEnumerable<DwgLayersFilter>
    {
        private readonly List<DwgLayersFilter> filters = new List<DwgLayersFilter>();

        public DwgLayersFilters(Drawing drawing) { Drawing = drawing; }

        public int Count { get { return filters.Count; } }

        public void Add(DwgLayersFilter filter)
        {
            filter.Filters.Drawing = Drawing;
            filters.Add(filter);
        }

        public IEnumerator<DwgLayersFilter> GetEnumerator() { return filters.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return filters.GetEnumerator(); }
    }

    /// <summary>A named layer filter: the layers matching any of its equations.</summary>
    public class DwgLayersFilter
    {
        public DwgLayersFilter(string name)
        {
            Name = name;
            Filters = new DwgLayersFilters(null);
            Equations = new List<DwgLayersFilterEquation>();
        }

        public string Name { get; set; }
        public DwgLayersFilters Filters { get; private set; }
        public List<DwgLayersFilterEquation> Equations { get; private set; }
    }

    /// <summary>One filter condition; a null or empty part is not tested.</summary>
    public class DwgLayersFilterEquation
    {
        public string Name { get; set; }
        public bool? Used { get; set; }
        public bool? Visible { get; set; }
        public bool? Enable { get; set; }
        public string Color { get; set; }
        public string Linetype { get; set; }
        public string Lineweight { get; set; }
        public bool? Plottable { get; set; }
    }
}

namespace Elvora.Dwg.Fields
{
    /// <summary>A field (live text) attached to an object.</summary>
    public class DwgField
    {
        public string Code { get; set; }
    }
}
