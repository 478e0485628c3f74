// Stand-in for the maker's Elvora.Cad.Foundation geometry library (not in the repo, no registry serves it):
// the vector, colour and line helpers that 001's DWG writers and 002's drawers call, with only those members.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Elvora.Cad.Foundation
{
    public struct Vector2D
    {
        public double X;
        public double Y;

        public Vector2D(double x, double y) { X = x; Y = y; }

        public static readonly Vector2D Empty = new Vector2D(0, 0);
        public static readonly Vector2D One = new Vector2D(1, 1);
        public static readonly Vector2D UnitX = new Vector2D(1, 0);

        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }

        /// <summary>Turns the vector about the origin by angle radians, counter-clockwise.</summary>
        public void Rotate(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            double x = X * c - Y * s;
            Y = X * s + Y * c;
            X = x;
        }

        public static Vector2D operator +(Vector2D a, Vector2D b) { return new Vector2D(a.X + b.X, a.Y + b.Y); }
        public static Vector2D operator -(Vector2D a, Vector2D b) { return new Vector2D(a.X - b.X, a.Y - b.Y); }
        public static Vector2D operator -(Vector2D a) { return new Vector2D(-a.X, -a.Y); }
        public static Vector2D operator *(Vector2D a, double k) { return new Vector2D(a.X * k, a.Y * k); }
        public static implicit operator Vector3D(Vector2D a) { return new Vector3D(a.X, a.Y, 0); }

        public override string ToString() { return X + "," + Y; }
    }

    public struct Vector2F
    {
        public float X;
        public float Y;

        public Vector2F(float x, float y) { X = x; Y = y; }

        public float LengthSquared { get { return X * X + Y * Y; } }

        public static Vector2F operator -(Vector2F a, Vector2F b) { return new Vector2F(a.X - b.X, a.Y - b.Y); }
    }

    public struct Vector3D
    {
        public double X;
        public double Y;
        public double Z;

        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }

        public static readonly Vector3D Empty = new Vector3D(0, 0, 0);
        public static readonly Vector3D One = new Vector3D(1, 1, 1);
        public static readonly Vector3D UnitX = new Vector3D(1, 0, 0);
        public static readonly Vector3D UnitY = new Vector3D(0, 1, 0);
        public static readonly Vector3D UnitZ = new Vector3D(0, 0, 1);

        /// <summary>The X and Y part.</summary>
        public Vector2D Pos { get { return new Vector2D(X, Y); } }

        /// <summary>Setting the length scales the vector along its direction; a zero vector stays zero.</summary>
        public double Length
        {
            get { return Math.Sqrt(X * X + Y * Y + Z * Z); }
            set
            {
                double l = Length;
                if (l == 0) return;
                double k = value / l;
                X *= k; Y *= k; Z *= k;
            }
        }

        public bool EqualsEps(Vector3D other)
        {
            const double eps = 1e-10;
            return Math.Abs(X - other.X) < eps && Math.Abs(Y - other.Y) < eps && Math.Abs(Z - other.Z) < eps;
        }

        public static Vector3D operator +(Vector3D a, Vector3D b) { return new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3D operator -(Vector3D a, Vector3D b) { return new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector3D operator *(Vector3D a, double k) { return new Vector3D(a.X * k, a.Y * k, a.Z * k); }

        public override string ToString() { return X + "," + Y + "," + Z; }
    }

    /// <summary>A polyline vertex with its bulge (spelt Bugle by the callers).</summary>
    public struct BugleVector2D
    {
        public Vector2D Vertex;
        public double Bugle;

        public BugleVector2D(Vector2D vertex) { Vertex = vertex; Bugle = 0; }
        public BugleVector2D(Vector2D vertex, double bugle) { Vertex = vertex; Bugle = bugle; }
    }

    /// <summary>An axis-aligned box; what 002 reads from an entity's Bounds.</summary>
    public struct BoundingBox2D
    {
        public Vector2D BottomLeft;
        public Vector2D TopRight;

        public BoundingBox2D(Vector2D bottomLeft, Vector2D topRight) { BottomLeft = bottomLeft; TopRight = topRight; }

        public double Width { get { return TopRight.X - BottomLeft.X; } }
        public double Height { get { return TopRight.Y - BottomLeft.Y; } }
    }

    /// <summary>
    /// A CAD colour: ColorIndex 0 is by block, 256 by layer, 1-255 an AutoCAD index and -1 a true colour held in
    /// Win32Color.
    /// </summary>
    public struct CadColor
    {
        private int colorIndex;
        private Color win32Color;

        public static readonly CadColor ByLayer = new CadColor(256);
        public static readonly CadColor ByBlock = new CadColor(0);

        public CadColor(int index) { colorIndex = index; win32Color = IndexToColor(index); }
        public CadColor(Color color) { colorIndex = -1; win32Color = color; }

        public int ColorIndex { get { return colorIndex; } }
        public Color Win32Color { get { return win32Color; } }

        /// <summary>The index colour; a true colour gives the nearest of the standard 1-7 and gray 8/9.</summary>
        public int ToIndexColor()
        {
            if (colorIndex >= 0) return colorIndex;
            int best = 7; double bestDist = double.MaxValue;
            for (int i = 1; i <= 9; i++)
            {
                Color c = IndexToColor(i);
                double d = Sq(c.R - win32Color.R) + Sq(c.G - win32Color.G) + Sq(c.B - win32Color.B);
                if (d < bestDist) { bestDist = d; best = i; }
            }
            return best;
        }

        /// <summary>Reads a colour stored as one int: the low byte index if the top byte is 0xC3/0, else RGB.</summary>
        public static CadColor FromCompressValue(int value)
        {
            int kind = (value >> 24) & 0xFF;
            if (kind == 0xC0) return ByLayer;
            if (kind == 0xC1) return ByBlock;
            if (kind == 0xC2) return new CadColor(Color.FromArgb((value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF));
            return new CadColor(value & 0xFF);
        }

        private static double Sq(double v) { return v * v; }

        private static Color IndexToColor(int index)
        {
            switch (index)
            {
                case 1: return Color.FromArgb(255, 0, 0);
                case 2: return Color.FromArgb(255, 255, 0);
                case 3: return Color.FromArgb(0, 255, 0);
                case 4: return Color.FromArgb(0, 255, 255);
                case 5: return Color.FromArgb(0, 0, 255);
                case 6: return Color.FromArgb(255, 0, 255);
                case 8: return Color.FromArgb(128, 128, 128);
                case 9: return Color.FromArgb(192, 192, 192);
                default: return Color.FromArgb(255, 255, 255);
            }
        }

        public static bool operator ==(CadColor a, CadColor b) { return a.colorIndex == b.colorIndex && (a.colorIndex >= 0 || a.win32Color.ToArgb() == b.win32Color.ToArgb()); }
        public static bool operator !=(CadColor a, CadColor b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is CadColor && this == (CadColor)obj; }
        public override int GetHashCode() { return colorIndex; }
    }

    /// <summary>An infinite 2D line a*x + b*y + c = 0.</summary>
    public struct Line2D
    {
        public double A;
        public double B;
        public double C;

        /// <summary>The line through two points; fails when they coincide.</summary>
        public static bool TryCreateLine2D(Vector2D first, Vector2D second, out Line2D line)
        {
            line = new Line2D();
            double dx = second.X - first.X, dy = second.Y - first.Y;
            if (Math.Abs(dx) < 1e-12 && Math.Abs(dy) < 1e-12) return false;
            line.A = dy;
            line.B = -dx;
            line.C = -(line.A * first.X + line.B * first.Y);
            return true;
        }

        /// <summary>The crossing point of two lines; fails when they are parallel.</summary>
        public static bool TrySectLines(ref Line2D first, ref Line2D second, out Vector2D point)
        {
            point = Vector2D.Empty;
            double det = first.A * second.B - second.A * first.B;
            if (Math.Abs(det) < 1e-12) return false;
            point = new Vector2D((first.B * second.C - second.B * first.C) / det, (second.A * first.C - first.A * second.C) / det);
            return true;
        }
    }

    public static class CadLibrary
    {
        /// <summary>Removes points that repeat the point before them.</summary>
        public static void RemoveDublicated(List<Vector2D> points)
        {
            for (int i = points.Count - 1; i > 0; i--)
            {
                if (Math.Abs(points[i].X - points[i - 1].X) < 1e-12 && Math.Abs(points[i].Y - points[i - 1].Y) < 1e-12)
                    points.RemoveAt(i);
            }
        }

        /// <summary>
        /// Offsets an open polyline by distance to its left (negative: right). Inner vertices sit where the two
        /// offset segments meet; result gets one point per input point.
        /// </summary>
        public static void PolylineOffset(List<Vector2D> points, double distance, List<Vector2D> result)
        {
            int n = points.Count;
            if (n == 0) return;
            if (n == 1) { result.Add(points[0]); return; }
            for (int i = 0; i < n; i++)
            {
                Vector2D prevNormal = i > 0 ? Normal(points[i - 1], points[i]) : Normal(points[0], points[1]);
                Vector2D nextNormal = i < n - 1 ? Normal(points[i], points[i + 1]) : prevNormal;
                Vector2D bisector = prevNormal + nextNormal;
                double len = bisector.Length;
                if (len < 1e-12) { result.Add(points[i] + prevNormal * distance); continue; }
                bisector = bisector * (1.0 / len);
                double cos = bisector.X * prevNormal.X + bisector.Y * prevNormal.Y;
                result.Add(points[i] + bisector * (distance / cos));
            }
        }

        private static Vector2D Normal(Vector2D a, Vector2D b)
        {
            Vector2D d = b - a;
            double l = d.Length;
            if (l < 1e-12) return Vector2D.Empty;
            return new Vector2D(-d.Y / l, d.X / l);
        }
    }

    public static class DrawingConsts
    {
        /// <summary>The polar angle of the point at parameter t on an ellipse with the given axis ratio.</summary>
        public static double ParamToAngle(double parameter, double radiusRatio)
        {
            return Math.Atan2(radiusRatio * Math.Sin(parameter), Math.Cos(parameter));
        }
    }
}

namespace Elvora.Cad.Foundation
{
    /// <summary>A 2D affine transform in the XY plane (Z is carried over), as insert matrices use.</summary>
    public sealed class Matrix3D
    {
        // x' = A*x + B*y + C ; y' = D*x + E*y + F
        public double A = 1, B, C, D, E = 1, F;

        public static Matrix3D Identity { get { return new Matrix3D(); } }

        /// <summary>Scale, then rotate, then move: how an insert places its block.</summary>
        public static Matrix3D FromPlacement(Vector3D position, Vector3D scale, double rotation)
        {
            double c = Math.Cos(rotation), s = Math.Sin(rotation);
            return new Matrix3D { A = c * scale.X, B = -s * scale.Y, C = position.X, D = s * scale.X, E = c * scale.Y, F = position.Y };
        }

        public Vector3D Transform(Vector3D p)
        {
            return new Vector3D(A * p.X + B * p.Y + C, D * p.X + E * p.Y + F, p.Z);
        }

        /// <summary>The angle the X axis turns through.</summary>
        public double Rotation { get { return Math.Atan2(D, A); } }

        /// <summary>How much lengths along Y grow.</summary>
        public double ScaleY { get { return Math.Sqrt(B * B + E * E); } }

        public Matrix3D Invert()
        {
            double det = A * E - B * D;
            Matrix3D m = new Matrix3D { A = E / det, B = -B / det, D = -D / det, E = A / det };
            m.C = -(m.A * C + m.B * F);
            m.F = -(m.D * C + m.E * F);
            return m;
        }
    }
}
