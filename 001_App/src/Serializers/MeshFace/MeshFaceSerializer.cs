/*
 * Encodes one face record of a polyface mesh. Unlike the singleton writers, an instance is built
 * per face, and the constructor captures the owning mesh, the face's own handle, its neighbours'
 * handles and four vertex indices. The header repeats the mesh's colour, linetype scale, linetype
 * mode bits and lineweight, then adds the indices. The trailer writes the owner, optional
 * neighbour links, the layer and the linetype handles. On versions below 7, the header's link bit
 * and the trailer's explicit links both depend on whether the neighbours sit at handle − 1 and
 * handle + 1, so those two tests must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Elvora.Dwg;
using Elvora.Dwg.Entities;
using BitStreams;
using ObjectCodecs;
using ca;
namespace Serializers.MeshFace
{
    internal class MeshFaceSerializer : DwgObjectWriter
    {
        /// <summary>
        /// Set once in the constructor and read by both write passes; the obj argument of the
        /// overrides is ignored.
        /// </summary>
        private DwgEntity entity;
        private int handle;
        private int previousHandle;
        private int nextHandle;
        private int vertex1;
        private int vertex2;
        private int vertex3;
        private int vertex4;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeshFaceSerializer(DwgEntity entity, int handle, int previousHandle, int nextHandle, int vertex1, int vertex2, int vertex3, int vertex4)
        {
            this.entity = entity;
            this.handle = handle;
            this.previousHandle = previousHandle;
            this.nextHandle = nextHandle;
            this.vertex1 = vertex1;
            this.vertex2 = vertex2;
            this.vertex3 = vertex3;
            this.vertex4 = vertex4;
        }
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 14;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHandle(object obj, Dictionary<object, int> handles)
        {
            return this.handle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteHeaderData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            this.WriteCommonData(handles, writer);
            // Indices are cast to short, so only values that fit in 16 bits come through
            // unchanged.
            writer.WriteBitShort((short)this.vertex1);
            writer.WriteBitShort((short)this.vertex2);
            writer.WriteBitShort((short)this.vertex3);
            writer.WriteBitShort((short)this.vertex4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteCommonData(Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteBit(0);
            writer.WriteTwoBits(0);
            writer.WriteBitLong(0);
            bool isOldVersion = (int)writer.Version < 7;
            if (isOldVersion)
            {
                // For example, handle 10 with neighbours 9 and 11 writes 1, and the trailer then
                // writes no links. A last face whose next handle is 0 writes 0, and the trailer
                // then carries both links.
                bool hasAdjacentLinks = this.previousHandle == this.handle - 1 && this.nextHandle == this.handle + 1;
                if (hasAdjacentLinks)
                {
                    writer.WriteBit(1);
                }
                else
                {
                    writer.WriteBit(0);
                }
            }
            else
            {
                // Versions 7 and up always write 1 here and never write neighbour links in the
                // trailer.
                writer.WriteBit(1);
            }
            writer.WriteCmColor(this.entity.Color);
            writer.WriteBitDouble(this.entity.LinetypeScale);
            // Two bits describe the linetype: 00 for ByLayer, 01 for ByBlock, 10 for another
            // system linetype, and 11 for a non-system one. Only the 11 case makes
            // WriteCommonHandles write a linetype handle.
            bool isSystem = ((DwgNamedObject)this.entity.Linetype).IsSystem;
            if (isSystem)
            {
                DwgLinetypes linetypes = ((DwgObject)this.entity).Drawing.Linetypes;
                bool isByLayer = this.entity.Linetype == linetypes.ByLayer;
                if (isByLayer)
                {
                    writer.WriteBit(0);
                    writer.WriteBit(0);
                }
                else
                {
                    bool isByBlock = this.entity.Linetype == linetypes.ByBlock;
                    if (isByBlock)
                    {
                        writer.WriteBit(0);
                        writer.WriteBit(1);
                    }
                    else
                    {
                        writer.WriteBit(1);
                        writer.WriteBit(0);
                    }
                }
            }
            else
            {
                writer.WriteBit(1);
                writer.WriteBit(1);
            }
            writer.WriteBit(0);
            writer.WriteBit(0);
            writer.WriteBitShort(0);
            // The lineweight is converted to a single byte index by
            // BlockSelector.ToLineweightIndex.
            writer.WriteRawByte(BlockSelector.ToLineweightIndex(this.entity.Lineweight));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            this.WriteCommonHandles(handles, writer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteCommonHandles(Dictionary<object, int> handles, BitWriter writer)
        {
            // The owner reference uses this face's handle as the base and the mesh's mapped handle
            // as the target, so the mesh must already be in the handle map.
            writer.WriteHandleReference(3, this.handle, handles[this.entity]);
            bool isOldVersion = (int)writer.Version < 7;
            if (isOldVersion)
            {
                writer.WriteHandle(3, 0);
                bool hasDetachedLinks = this.previousHandle != this.handle - 1 || this.nextHandle != this.handle + 1;
                if (hasDetachedLinks)
                {
                    writer.WriteHandleReference(4, this.handle, this.previousHandle);
                    writer.WriteHandleReference(4, this.handle, this.nextHandle);
                }
            }
            // The layer lookup throws KeyNotFoundException if the layer has no handle in the map.
            writer.WriteHandle(5, handles[this.entity.Layer]);
            bool hasOwnLinetype = !((DwgNamedObject)this.entity.Linetype).IsSystem;
            if (hasOwnLinetype)
            {
                writer.WriteHandle(5, handles[this.entity.Linetype]);
            }
        }
    }
}
