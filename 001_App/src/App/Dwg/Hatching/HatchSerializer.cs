/*
 * Writes a hatch entity into a DWG bit stream through the shared Instance, with no state of its
 * own. WriteEntityData writes the fields in a fixed order: optional zeroed fields for newer
 * versions, then elevation, normal, name and solid flag. Next come the boundary paths and the
 * style and pattern type. The pattern-line definitions follow only for non-solid hatches, and the
 * method ends with trailing values. The base EntityWriter decides when this is called and where
 * Type is used.
 */
using System;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using Elvora.Dwg.Entities;
using BitStreams;
using EntityCodecs;

namespace App.Dwg.Hatching
{
    class HatchSerializer : EntityWriter
    {
        public static readonly HatchSerializer Instance = new HatchSerializer();

        /// <summary>
        /// The entity must be a DwgHatch, or the cast throws InvalidCastException.
        /// </summary>
        protected override void WriteEntityData(DwgEntity entity, BitWriter bitWriter)
        {
            DwgHatch solid = (DwgHatch)entity;
            // These eight zero fields are written only when the version number is above 6, and
            // they never depend on the hatch.
            if ((int)bitWriter.Version > 6)
            {
                bitWriter.WriteBitLong(0);
                bitWriter.WriteBitLong(0);
                bitWriter.WriteBitDouble(0.0);
                bitWriter.WriteBitDouble(0.0);
                bitWriter.WriteBitLong(0);
                bitWriter.WriteBitDouble(0.0);
                bitWriter.WriteBitLong(0);
                bitWriter.WriteBitShort(0);
            }
            BoundaryPathList paths = solid.BoundaryPath;
            bitWriter.WriteBitDouble(solid.Elevation); // elevation
            // The normal is always unit Z, whatever the hatch holds.
            bitWriter.WritePoint3D(Vector3D.UnitZ);     // normal
            bitWriter.WriteTextString(solid.PatternName);
            bitWriter.WriteBool(solid.IsSolid);
            bitWriter.WriteBit(0);
            bitWriter.WriteBitLong(paths.Count);
            // This flag ORs IsDerived across every path, so a single derived path is enough to add
            // the extra double near the end.
            Boolean derived = false;
            for (int i = 0; i < paths.Count; i++)
            {
                BoundaryPath bp = paths[i];
                derived = derived || bp.IsDerived;
                // Each path starts with its loop type. Its runtime type then picks the edge layout
                // or the polyline layout; any path that is not an EdgeBoundaryPath is cast to
                // PolylineBoundaryPath and throws if it is neither.
                bitWriter.WriteBitLong((int)bp.LoopType);
                if (bp is EdgeBoundaryPath)
                {
                    EdgeBoundaryPath edgePath = (EdgeBoundaryPath)bp;
                    bitWriter.WriteBitLong(edgePath.Count);
                    for (int j = 0; j < edgePath.Count; j++)
                    {
                        // The edge type byte comes before the geometry. An edge that is not a
                        // line, circular arc or elliptic arc falls to the spline cast.
                        bitWriter.WriteRawByte((Byte)edgePath[j].EdgeType);
                        if (edgePath[j] is EdgeLine)
                        {
                            EdgeLine e = (EdgeLine)edgePath[j];
                            bitWriter.WriteRawPoint2D(e.StartPoint);
                            bitWriter.WriteRawPoint2D(e.EndPoint);
                        }
                        else if (edgePath[j] is EdgeCircularArc)
                        {
                            EdgeCircularArc e = (EdgeCircularArc)edgePath[j];
                            bitWriter.WriteRawPoint2D(e.Center);
                            bitWriter.WriteBitDouble(e.Radius);
                            bitWriter.WriteBitDouble(e.StartAngle);
                            bitWriter.WriteBitDouble(e.EndAngle);
                            bitWriter.WriteBool(e.IsCounterclockWise);
                        }
                        else if (edgePath[j] is EdgeEllipticArc)
                        {
                            EdgeEllipticArc e = (EdgeEllipticArc)edgePath[j];
                            bitWriter.WriteRawPoint2D(e.Center);
                            bitWriter.WriteRawPoint2D(e.EndPoint);
                            bitWriter.WriteBitDouble(e.RadiusRatio);
                            // The stored start and end values are converted through
                            // DrawingConsts.ParamToAngle, using the radius ratio, before they are
                            // written.
                            bitWriter.WriteBitDouble(DrawingConsts.ParamToAngle(e.StartAngle, e.RadiusRatio));
                            bitWriter.WriteBitDouble(DrawingConsts.ParamToAngle(e.EndAngle, e.RadiusRatio));
                            bitWriter.WriteBool(e.IsCounterclockWise);
                        }
                        else
                        {
                            EdgeSpline e = (EdgeSpline)edgePath[j];
                            // For a spline, the constant 3 and two zero bits come first, then the
                            // knot and point counts, then every knot followed by every point. The
                            // reader needs the counts before the lists.
                            bitWriter.WriteBitLong(3);
                            bitWriter.WriteBit(0);
                            bitWriter.WriteBit(0);
                            bitWriter.WriteBitLong(e.KnotCount);
                            bitWriter.WriteBitLong(e.PointCount);
                            for (int k = 0; k < e.KnotCount; k++)
                            {
                                bitWriter.WriteBitDouble(e.GetKnot(k));
                            }
                            for (int k = 0; k < e.PointCount; k++)
                            {
                                bitWriter.WriteRawPoint2D(e.GetPoint(k));
                            }
                        }
                    }
                }
                else
                {
                    PolylineBoundaryPath poly = (PolylineBoundaryPath)bp;
                    // The bulge flag is written before the vertices because it decides whether
                    // each vertex is followed by a bulge double.
                    Boolean bugle = poly.HasBugle;
                    bitWriter.WriteBool(bugle);
                    bitWriter.WriteBool(poly.IsClosed);
                    bitWriter.WriteBitLong(poly.Count);
                    for (int j = 0; j < poly.Count; j++)
                    {
                        bitWriter.WriteRawPoint2D(poly[j].Vertex);
                        if (bugle)
                            bitWriter.WriteBitDouble(poly[j].Bugle);
                    }
                }

                // no boundary object
                bitWriter.WriteBitLong(0);
            }
            // Both enum values are narrowed to 16-bit shorts.
            bitWriter.WriteBitShort((Int16)solid.HatchStyle);
            bitWriter.WriteBitShort((Int16)solid.PatternType);
            // Solid hatches skip the whole pattern block, so angle, scale and line data appear
            // only for patterned fills.
            if (!solid.IsSolid)
            {
                bitWriter.WriteBitDouble(solid.PatternAngle);
                bitWriter.WriteBitDouble(solid.PatternScale);
                bitWriter.WriteBool(solid.PatternDouble);
                HatchPattern pattern = solid.Pattern;
                // The line count is cast to Int16, so counts above 32767 would wrap.
                bitWriter.WriteBitShort((Int16)pattern.Count);
                for (int i = 0; i < pattern.Count; i++)
                {
                    HatchPatternItem item = pattern[i];

                    // The base point is rotated by the hatch angle only, then scaled. For example,
                    // item start (1,0) with angle 0 and scale 2 becomes (2,0).
                    Vector2D start = new Vector2D(item.StartX, item.StartY);
                    start.Rotate(solid.PatternAngle);
                    start = start * solid.PatternScale;

                    // The offset is rotated by the line's own angle plus the hatch angle, the same
                    // sum written as the line angle below. For example, offset (0,1) with both
                    // angles 0 and scale 3 becomes (0,3).
                    Vector2D delta = new Vector2D(item.DeltaX, item.DeltaY);
                    delta.Rotate(item.Angle + solid.PatternAngle);
                    delta = delta * solid.PatternScale;

                    bitWriter.WriteBitDouble(item.Angle + solid.PatternAngle);
                    bitWriter.WriteBitDouble(start.X);
                    bitWriter.WriteBitDouble(start.Y);
                    bitWriter.WriteBitDouble(delta.X);
                    bitWriter.WriteBitDouble(delta.Y);
                    LinetypePattern linetypePattern = item.LinetypePattern;
                    bitWriter.WriteBitShort((Int16)linetypePattern.Count);
                    for (int j = 0; j < linetypePattern.Count; j++)
                    {
                        // Dash lengths are scaled like the geometry, so a 0.5 dash at scale 4 is
                        // written as 2.
                        bitWriter.WriteBitDouble(linetypePattern[j].DashDotLength * solid.PatternScale);
                    }
                }
            }
            // This value appears only when at least one boundary path was derived, which keeps the
            // reader's field positions in step with that flag.
            if (derived)
                bitWriter.WriteBitDouble(1E-7);

            bitWriter.WriteBitLong(0);
        }

        /// <summary>
        /// This fixed code is what the base writer reports for this entity kind.
        /// </summary>
        public override short Type
        {
            get { return 78; }
        }
    }
}
