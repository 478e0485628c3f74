/*
 * Encodes a 3D polyline as its own record, then one vertex record per point with consecutive
 * handles, then a closing record. WriteObject assigns those handles starting at the polyline's
 * mapped handle + 1. WriteTrailerData recomputes the same sequence, so the two methods must agree
 * on order and count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Elvora.Dwg.Entities;
using ao;
using BitStreams;
using EntityCodecs;
using EntityRecords;
using LayerRecords;
namespace Serializers.Polyline3D
{
    internal class Polyline3DSerializer : EntityWriter
    {
        public static readonly Polyline3DSerializer Default;

        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 16;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteObject(object obj, Dictionary<object, int> handles, BinaryWriter output, BitWriter writer, List<KeyValuePair<int, int>> map)
        {
            base.WriteObject(obj, handles, output, writer, map);
            DimensionRecord record = (DimensionRecord)obj;
            DwgPolyline3D dwgPolyline3D = (DwgPolyline3D)record.GetEntity();
            // For example, polyline handle 50 with 4 points gives vertices 51–54 and the closing
            // record 55.
            int handle = handles[dwgPolyline3D] + 1;
            for (int i = 0; i < dwgPolyline3D.Count; i++)
            {
                // Unlike the mesh writer, this chain ends in both directions: the first vertex has
                // a previous handle of 0 and the last has a next handle of 0.
                EntityRecord vertex = new EntityRecord(dwgPolyline3D, handle, (i > 0) ? (handle - 1) : 0, (i < dwgPolyline3D.Count - 1) ? (handle + 1) : 0, dwgPolyline3D[i], 32, 11);
                vertex.WriteObject(null, handles, output, writer, map);
                handle++;
            }
            EntityLayerRecord sequenceEnd = new EntityLayerRecord(handle);
            sequenceEnd.WriteObject(dwgPolyline3D, handles, output, writer, map);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            DwgPolyline3D dwgPolyline3D = (DwgPolyline3D)entity;
            // The first byte is always 0; the second is 1 for a closed polyline and 0 for an open
            // one.
            writer.WriteRawByte(0);
            writer.WriteRawByte(dwgPolyline3D.Closed ? (byte)1 : (byte)0);
            // This `>= 7` test matches the trailer's `< 7` test, so newer versions carry an
            // owned-object count here and per-vertex handles in the trailer.
            bool isNewVersion = (int)writer.Version >= 7;
            if (isNewVersion)
            {
                writer.WriteBitLong(dwgPolyline3D.Count);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            base.WriteTrailerData(obj, handles, writer);
            DimensionRecord record = (DimensionRecord)obj;
            DwgPolyline3D dwgPolyline3D = (DwgPolyline3D)record.GetEntity();
            int firstHandle = handles[dwgPolyline3D] + 1;
            bool isOldVersion = (int)writer.Version < 7;
            if (isOldVersion)
            {
                writer.WriteHandle(4, firstHandle);
                // In the example above these are 51 and 54.
                writer.WriteHandle(4, firstHandle + dwgPolyline3D.Count - 1);
            }
            else
            {
                for (int i = 0; i < dwgPolyline3D.Count; i++)
                {
                    writer.WriteHandle(3, firstHandle + i);
                }
            }
            writer.WriteHandle(3, firstHandle + dwgPolyline3D.Count);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Polyline3DSerializer() { Default = new Polyline3DSerializer(); }
    }
}
