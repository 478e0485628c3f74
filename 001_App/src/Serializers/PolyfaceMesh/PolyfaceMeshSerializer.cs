/*
 * Encodes a polyface mesh as its own entity record, followed by one vertex record per vertex, one
 * face record per group of four indices, and a closing record. WriteObject gives these records
 * consecutive handles, starting one after the mesh's mapped handle. WriteTrailerData recomputes
 * the same numbers to reference them, so both methods must keep the same order and counts.
 * WriteEntityData writes the matching counts.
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
using Serializers.MeshFace;
namespace Serializers.PolyfaceMesh
{
    internal class PolyfaceMeshSerializer : EntityWriter
    {
        public static readonly PolyfaceMeshSerializer Default;

        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 29;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteObject(object obj, Dictionary<object, int> handles, BinaryWriter output, BitWriter writer, List<KeyValuePair<int, int>> map)
        {
            // The mesh record is written first. Its obj is then read as a DimensionRecord to reach
            // the mesh entity.
            base.WriteObject(obj, handles, output, writer, map);
            DimensionRecord record = (DimensionRecord)obj;
            DwgPolyfaceMesh dwgPolyfaceMesh = (DwgPolyfaceMesh)record.GetEntity();
            // For example, mesh handle 100 with 3 vertices and 8 indices gives vertices 101–103,
            // faces 104–105 and the closing record 106.
            int handle = handles[dwgPolyfaceMesh] + 1;
            for (int i = 0; i < dwgPolyfaceMesh.VertecesCount; i++)
            {
                // Each vertex links back to the previous handle (0 for the first vertex) and
                // forward to handle + 1, so the last vertex points at the first face.
                EntityRecord vertex = new EntityRecord(dwgPolyfaceMesh, handle, (i > 0) ? (handle - 1) : 0, handle + 1, dwgPolyfaceMesh.GetVertex(i), 192, 13);
                vertex.WriteObject(null, handles, output, writer, map);
                handle++;
            }
            // IndecesCount / 4 uses integer division, so indices left over beyond a multiple of
            // four are not written.
            for (int j = 0; j < dwgPolyfaceMesh.IndecesCount / 4; j++)
            {
                // Faces link back to handle − 1, so the first face points at the last vertex. Only
                // the last face has a next handle of 0.
                MeshFaceSerializer face = new MeshFaceSerializer(dwgPolyfaceMesh, handle, handle - 1, (j < dwgPolyfaceMesh.IndecesCount / 4 - 1) ? (handle + 1) : 0, dwgPolyfaceMesh.GetIndex(j * 4), dwgPolyfaceMesh.GetIndex(j * 4 + 1), dwgPolyfaceMesh.GetIndex(j * 4 + 2), dwgPolyfaceMesh.GetIndex(j * 4 + 3));
                face.WriteObject(null, handles, output, writer, map);
                handle++;
            }
            EntityLayerRecord sequenceEnd = new EntityLayerRecord(handle);
            sequenceEnd.WriteObject(dwgPolyfaceMesh, handles, output, writer, map);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            DwgPolyfaceMesh dwgPolyfaceMesh = (DwgPolyfaceMesh)entity;
            writer.WriteBitShort((short)dwgPolyfaceMesh.VertecesCount);
            writer.WriteBitShort((short)(dwgPolyfaceMesh.IndecesCount / 4));
            bool isNewVersion = (int)writer.Version >= 7;
            if (isNewVersion)
            {
                writer.WriteBitLong(dwgPolyfaceMesh.VertecesCount + dwgPolyfaceMesh.IndecesCount / 4);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            base.WriteTrailerData(obj, handles, writer);
            DimensionRecord record = (DimensionRecord)obj;
            DwgPolyfaceMesh dwgPolyfaceMesh = (DwgPolyfaceMesh)record.GetEntity();
            int firstHandle = handles[dwgPolyfaceMesh] + 1;
            bool isOldVersion = (int)writer.Version < 7;
            if (isOldVersion)
            {
                writer.WriteHandle(4, firstHandle);
                // Older versions reference only the first and last owned record; in the example
                // above these are 101 and 105.
                writer.WriteHandle(4, firstHandle + dwgPolyfaceMesh.VertecesCount + dwgPolyfaceMesh.IndecesCount / 4 - 1);
            }
            else
            {
                for (int i = 0; i < dwgPolyfaceMesh.VertecesCount; i++)
                {
                    writer.WriteHandle(3, firstHandle + i);
                }
                for (int j = 0; j < dwgPolyfaceMesh.IndecesCount / 4; j++)
                {
                    writer.WriteHandle(3, firstHandle + j + dwgPolyfaceMesh.VertecesCount);
                }
            }
            // The closing record's handle follows every vertex and face: 106 in the example.
            writer.WriteHandle(3, firstHandle + dwgPolyfaceMesh.VertecesCount + dwgPolyfaceMesh.IndecesCount / 4);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PolyfaceMeshSerializer() { Default = new PolyfaceMeshSerializer(); }
    }
}
