/*
 * Encodes a multiline entity in two parts. First comes a fixed header of scale, justification,
 * base point, extrusion and counts. Then, for every vertex, it writes the position, a unit segment
 * direction, a unit miter direction and one distance entry per style element. To get these,
 * WriteEntityData offsets a 2D copy of the centre line once per style element, plus once by a
 * fixed 10 units as a miter reference. It trims the ends of all these lines against cut lines when
 * the style's end angles are not right angles, then reads the distances back from the trimmed
 * points. WriteEntityExtra writes the style handle, which must already be in the handle map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Elvora.Cad.Foundation;
using Elvora.Dwg.Entities;
using BitStreams;
using EntityCodecs;
namespace Serializers.MLine
{
    internal class MLineSerializer : EntityWriter
    {
        public static readonly MLineSerializer Default;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            DwgMLine dwgMLine = (DwgMLine)entity;
            writer.WriteBitDouble(dwgMLine.Scale);
            // Justification is written as a raw byte holding its enum value.
            writer.WriteRawByte((byte)dwgMLine.Justification);
            writer.WritePoint3D(dwgMLine[0]);
            writer.WritePoint3D(Vector3D.UnitZ);
            // Writes 3 for a closed line and 1 for an open one.
            writer.WriteBitShort((short)(dwgMLine.Closed ? 3 : 1));
            // The element count is cast to a raw byte, so only counts up to 255 survive the cast;
            // the vertex count that follows is written as a short.
            writer.WriteRawByte((byte)dwgMLine.Style.Count);
            writer.WriteBitShort((short)dwgMLine.Count);
            // This copy keeps every vertex, repeated ones too: later loops index it up to the
            // original vertex count, so that count must not drop.
            List<Vector2D> centerLine = new List<Vector2D>(dwgMLine.Count);
            for (int i = 0; i < dwgMLine.Count; i++)
            {
                centerLine.Add(dwgMLine[i].Pos);
            }
            List<List<Vector2D>> offsetLines = new List<List<Vector2D>>(dwgMLine.Style.Count);
            // These are the scaled extreme offsets, used to shift the elements so that the chosen
            // justification edge lands on the drawn vertices.
            double maxOffset = dwgMLine.Style.MaxOffset * dwgMLine.Scale;
            double minOffset = dwgMLine.Style.MinOffset * dwgMLine.Scale;
            // Iterates the style elements from last to first, so offsetLines[0] belongs to the
            // last style element.
            for (int j = dwgMLine.Style.Count - 1; j >= 0; j--)
            {
                double offset = dwgMLine.Style[j].Offset * dwgMLine.Scale;
                MLineJustification justification = dwgMLine.Justification;
                // Top shifts every offset down by the largest one, and Bottom shifts by the
                // smallest. For example, offsets 0.5 and -0.5 at scale 2 give max 1 and min -1.
                // Top then yields 0 and -2, Bottom yields 2 and 0, and any other justification
                // keeps 1 and -1.
                switch (justification)
                {
                    case MLineJustification.Top:
                        offset -= maxOffset;
                        break;
                    case MLineJustification.Bottom:
                        offset -= minOffset;
                        break;
                }
                List<Vector2D> offsetLine = new List<Vector2D>(dwgMLine.Count);
                // Later loops read offsetLine[m] for every vertex index m, so each output list is
                // expected to hold one point per vertex.
                CadLibrary.PolylineOffset(centerLine, offset, offsetLine);
                offsetLines.Add(offsetLine);
            }
            List<Vector2D> normalLine = new List<Vector2D>(dwgMLine.Count);
            // Only the direction from the centre line to this line is used later, after
            // normalising, so the 10.0 distance does not change the output.
            CadLibrary.PolylineOffset(centerLine, 10.0, normalLine);
            // Ends are trimmed only for open lines whose style has more than one element. Closed
            // lines and single-element styles keep the plain offset points.
            bool hasOpenEnds = dwgMLine.Style.Count > 1 && !dwgMLine.Closed;
            if (hasOpenEnds)
            {
                // A start angle of exactly π/2 leaves the start untouched. Any other value builds
                // a cut line through the first point of offsetLines[0], whose direction is that
                // line's first segment rotated by the angle. Reading index 1 needs at least two
                // vertices.
                bool hasStartAngle = dwgMLine.Style.StartAngle != 1.5707963267948966;
                if (hasStartAngle)
                {
                    Vector2D first = offsetLines[0][0];
                    Vector2D second = offsetLines[0][1];
                    Vector2D direction = second - first;
                    direction.Rotate(dwgMLine.Style.StartAngle);
                    second = first + direction;
                    Line2D startCut;
                    bool hasStartCut = Line2D.TryCreateLine2D(first, second, out startCut);
                    if (hasStartCut)
                    {
                        // Each offset line's first point moves to where its first segment meets
                        // the cut line. When either Try call returns false, the point stays where
                        // it was.
                        for (int k = 0; k < offsetLines.Count; k++)
                        {
                            first = offsetLines[k][0];
                            second = offsetLines[k][1];
                            Line2D segment;
                            bool intersects = Line2D.TryCreateLine2D(first, second, out segment) && Line2D.TrySectLines(ref startCut, ref segment, out first);
                            if (intersects)
                            {
                                offsetLines[k][0] = first;
                            }
                        }
                        // The centre line and the miter reference line get the same trim, so the
                        // miter direction at vertex 0 is measured between trimmed points.
                        first = centerLine[0];
                        second = centerLine[1];
                        Line2D centerSegment;
                        bool centerIntersects = Line2D.TryCreateLine2D(first, second, out centerSegment) && Line2D.TrySectLines(ref startCut, ref centerSegment, out first);
                        if (centerIntersects)
                        {
                            centerLine[0] = first;
                        }
                        first = normalLine[0];
                        second = normalLine[1];
                        Line2D normalSegment;
                        bool normalIntersects = Line2D.TryCreateLine2D(first, second, out normalSegment) && Line2D.TrySectLines(ref startCut, ref normalSegment, out first);
                        if (normalIntersects)
                        {
                            normalLine[0] = first;
                        }
                    }
                }
                bool hasEndAngle = dwgMLine.Style.EndAngle != 1.5707963267948966;
                if (hasEndAngle)
                {
                    // Mirrors the start trim at the other end. The cut line passes through the
                    // last point of the last offset line, and its direction is the final segment
                    // reversed and rotated by EndAngle.
                    Vector2D last = offsetLines[offsetLines.Count - 1][dwgMLine.Count - 1];
                    Vector2D previous = offsetLines[offsetLines.Count - 1][dwgMLine.Count - 2];
                    Vector2D direction = previous - last;
                    direction.Rotate(dwgMLine.Style.EndAngle);
                    previous = last + direction;
                    Line2D endCut;
                    bool hasEndCut = Line2D.TryCreateLine2D(last, previous, out endCut);
                    if (hasEndCut)
                    {
                        for (int l = 0; l < offsetLines.Count; l++)
                        {
                            last = offsetLines[l][dwgMLine.Count - 1];
                            previous = offsetLines[l][dwgMLine.Count - 2];
                            Line2D segment;
                            bool intersects = Line2D.TryCreateLine2D(last, previous, out segment) && Line2D.TrySectLines(ref endCut, ref segment, out last);
                            if (intersects)
                            {
                                offsetLines[l][dwgMLine.Count - 1] = last;
                            }
                        }
                        last = centerLine[dwgMLine.Count - 1];
                        previous = centerLine[dwgMLine.Count - 2];
                        Line2D centerSegment;
                        bool centerIntersects = Line2D.TryCreateLine2D(last, previous, out centerSegment) && Line2D.TrySectLines(ref endCut, ref centerSegment, out last);
                        if (centerIntersects)
                        {
                            centerLine[dwgMLine.Count - 1] = last;
                        }
                        last = normalLine[dwgMLine.Count - 1];
                        previous = normalLine[dwgMLine.Count - 2];
                        Line2D normalSegment;
                        bool normalIntersects = Line2D.TryCreateLine2D(last, previous, out normalSegment) && Line2D.TrySectLines(ref endCut, ref normalSegment, out last);
                        if (normalIntersects)
                        {
                            normalLine[dwgMLine.Count - 1] = last;
                        }
                    }
                }
            }
            // Positions come from the entity itself, while the miter directions and distances come
            // from the trimmed 2D lines built above.
            for (int m = 0; m < dwgMLine.Count; m++)
            {
                writer.WritePoint3D(dwgMLine[m]);
                // The last vertex has no successor, so a point one unit in -Y is used instead. Its
                // segment direction is therefore (0, -1, 0) after normalising.
                Vector3D next = (m == dwgMLine.Count - 1) ? (dwgMLine[m] + new Vector3D(0.0, -1.0, 0.0)) : dwgMLine[m + 1];
                Vector3D segmentDirection = next - dwgMLine[m];
                segmentDirection.Length = 1.0;
                writer.WritePoint3D(segmentDirection);
                // The difference is flattened to Z = 0 before being made unit length, so only the
                // in-plane direction is written.
                Vector3D miterDirection = (Vector3D)(normalLine[m] - centerLine[m]);
                miterDirection.Z = 0.0;
                miterDirection.Length = 1.0;
                writer.WritePoint3D(miterDirection);
                for (int n = 0; n < dwgMLine.Style.Count; n++)
                {
                    writer.WriteBitShort(2);
                    // The distance starts unsigned and is signed by justification before being
                    // negated on write. For d = 1, Top writes 1 and Bottom writes -1. Middel
                    // writes 1 for a positive element offset, -1 for a negative one, and 0 for a
                    // zero offset, since Math.Sign returns 0 there.
                    double distance = (centerLine[m] - offsetLines[n][m]).Length;
                    switch (dwgMLine.Justification)
                    {
                        case MLineJustification.Top:
                            distance = -distance;
                            break;
                        case MLineJustification.Middel:
                            distance *= (double)-Math.Sign(dwgMLine.Style[n].Offset);
                            break;
                    }
                    writer.WriteBitDouble(-distance);
                    writer.WriteBitDouble(0.0);
                    writer.WriteBitShort(0);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteEntityExtra(DwgEntity entity, Dictionary<object, int> handles, BitWriter writer)
        {
            DwgMLine dwgMLine = (DwgMLine)entity;
            // Dictionary lookup: throws KeyNotFoundException if the style was never given a
            // handle.
            writer.WriteHandle(5, handles[dwgMLine.Style]);
        }
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 47;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MLineSerializer() { Default = new MLineSerializer(); }
    }
}
