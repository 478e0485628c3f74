// Stand-in for the maker's Elvora.Dwg hatch model (not in the repo, no registry serves it): hatch patterns read
// from .pat files, the pattern registry, and hatch boundary paths with their edges, as 001's hatch writer and
// 002's drawers call them (HasBugle, IsCounterclockWise as spelt there).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Elvora.Cad.Foundation;

namespace Elvora.Dwg
{
    public enum HatchPatternType { UserDefined = 0, Predefined = 1, Custom = 2 }

    public enum HatchStyle { Normal = 0, Outer = 1, Ignore = 2 }

    /// <summary>A hatch pattern: its lines, each with angle, origin, offset and dashes (degrees in .pat, radians here).</summary>
    public class HatchPattern : List<HatchPatternItem>
    {
        public HatchPattern(string name) { Name = name; Description = string.Empty; }

        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class HatchPatternItem
    {
        public HatchPatternItem() { LinetypePattern = new LinetypePattern(); }

        public double Angle { get; set; }
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double DeltaX { get; set; }
        public double DeltaY { get; set; }
        public LinetypePattern LinetypePattern { get; private set; }
    }

    /// <summary>The patterns known to the process, found by name (case-insensitive).</summary>
    public class HatchPatternManager
    {
        private static readonly HatchPatternManager current = new HatchPatternManager();
        private readonly List<HatchPattern> patterns = new List<HatchPattern>();

        public static HatchPatternManager Current { get { return current; } }

        public void Add(HatchPattern pattern)
        {
            HatchPattern old = Search(pattern.Name);
            if (old != null) patterns.Remove(old);
            patterns.Add(pattern);
        }

        /// <summary>The patterns added so far, in the order they were added.</summary>
        public IEnumerable<HatchPattern> GetDefinedPatterns()
        {
            return patterns;
        }

        public HatchPattern Search(string name)
        {
            foreach (HatchPattern pattern in patterns)
                if (string.Equals(pattern.Name, name, StringComparison.OrdinalIgnoreCase))
                    return pattern;
            return null;
        }
    }

    /// <summary>Reads AutoCAD .pat files: "*NAME, description" headers, then "angle, x, y, dx, dy [, dash...]" lines.</summary>
    public static class HatchPatternFileReader
    {
        public static IList<HatchPattern> LoadFromFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return null;
            List<HatchPattern> result = new List<HatchPattern>();
            HatchPattern pattern = null;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw;
                int comment = line.IndexOf(';');
                if (comment >= 0) line = line.Substring(0, comment);
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line[0] == '*')
                {
                    int comma = line.IndexOf(',');
                    pattern = new HatchPattern((comma < 0 ? line.Substring(1) : line.Substring(1, comma - 1)).Trim());
                    if (comma >= 0) pattern.Description = line.Substring(comma + 1).Trim();
                    result.Add(pattern);
                    continue;
                }
                if (pattern == null) continue;
                string[] parts = line.Split(',');
                if (parts.Length < 5) continue;
                double[] v = new double[parts.Length];
                bool ok = true;
                for (int i = 0; i < parts.Length && ok; i++)
                    ok = double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]);
                if (!ok) continue;
                HatchPatternItem item = new HatchPatternItem { Angle = v[0] * Math.PI / 180.0, StartX = v[1], StartY = v[2], DeltaX = v[3], DeltaY = v[4] };
                for (int i = 5; i < v.Length; i++) item.LinetypePattern.Add(new LinetypePatternItem(v[i]));
                pattern.Add(item);
            }
            return result;
        }
    }

    public enum BoundaryPathType { Default = 0, External = 1, Polyline = 2, Derived = 4, Textbox = 8, Outermost = 16 }

    /// <summary>One loop of a hatch boundary.</summary>
    public abstract class BoundaryPath
    {
        protected BoundaryPath() { LoopType = BoundaryPathType.External; }

        public BoundaryPathType LoopType { get; set; }
        public bool IsDerived { get; set; }
    }

    public class BoundaryPathList : List<BoundaryPath> { }

    /// <summary>A boundary loop given as a polyline with bulges.</summary>
    public class PolylineBoundaryPath : BoundaryPath
    {
        private readonly List<BugleVector2D> vertices = new List<BugleVector2D>();

        public PolylineBoundaryPath() { LoopType = BoundaryPathType.External | BoundaryPathType.Polyline; }

        public int Count { get { return vertices.Count; } }
        public BugleVector2D this[int index] { get { return vertices[index]; } }
        public void Add(BugleVector2D vertex) { vertices.Add(vertex); }

        public bool HasBugle
        {
            get { foreach (BugleVector2D v in vertices) if (v.Bugle != 0) return true; return false; }
        }

        /// <summary>Closed when the last vertex repeats the first.</summary>
        public bool IsClosed
        {
            get
            {
                if (vertices.Count < 2) return false;
                Vector2D a = vertices[0].Vertex, b = vertices[vertices.Count - 1].Vertex;
                return Math.Abs(a.X - b.X) < 1e-10 && Math.Abs(a.Y - b.Y) < 1e-10;
            }
        }
    }

    /// <summary>A boundary loop given as edges.</summary>
    public class EdgeBoundaryPath : BoundaryPath
    {
        private readonly List<Edge> edges = new List<Edge>();

        public int Count { get { return edges.Count; } }
        public Edge this[int index] { get { return edges[index]; } }
        public void Add(Edge edge) { edges.Add(edge); }
    }

    public enum EdgeType { Line = 1, CircularArc = 2, EllipticArc = 3, Spline = 4 }

    public abstract class Edge
    {
        public abstract EdgeType EdgeType { get; }
    }

    public class EdgeLine : Edge
    {
        public Vector2D StartPoint { get; set; }
        public Vector2D EndPoint { get; set; }
        public override EdgeType EdgeType { get { return EdgeType.Line; } }
    }

    public class EdgeCircularArc : Edge
    {
        public Vector2D Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public bool IsCounterclockWise { get; set; }
        public override EdgeType EdgeType { get { return EdgeType.CircularArc; } }
    }

    public class EdgeEllipticArc : Edge
    {
        public Vector2D Center { get; set; }
        /// <summary>End of the major axis, relative to the centre.</summary>
        public Vector2D EndPoint { get; set; }
        public double RadiusRatio { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public bool IsCounterclockWise { get; set; }
        public override EdgeType EdgeType { get { return EdgeType.EllipticArc; } }
    }

    public class EdgeSpline : Edge
    {
        private readonly List<Vector2D> points = new List<Vector2D>();
        private readonly List<double> knots = new List<double>();

        public int PointCount { get { return points.Count; } }
        public int KnotCount { get { return knots.Count; } }
        public Vector2D GetPoint(int index) { return points[index]; }
        public double GetKnot(int index) { return knots[index]; }
        public void AddPoint(Vector2D point) { points.Add(point); }
        public void AddKnot(double knot) { knots.Add(knot); }
        public override EdgeType EdgeType { get { return EdgeType.Spline; } }
    }
}
