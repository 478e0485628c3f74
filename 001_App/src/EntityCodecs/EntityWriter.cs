/*
 * Writes the part of an entity record that every entity type shares, placed around the
 * type-specific data from subclasses. WriteObject in DwgObjectWriter calls WriteHeaderData and
 * then WriteTrailerData. Here the header is the common data followed by WriteEntityData, and the
 * trailer is the common handles followed by WriteEntityExtra. Each object passed in is a
 * DimensionRecord, which supplies the entity, its index in its block, the model and paper space
 * blocks and a field handle. Bits written in the header decide which handles the trailer writes,
 * so WriteCommonData and WriteCommonHandles must stay in step.
 */
namespace EntityCodecs
{
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using BitStreams;
    using ao;
    using ca;
    using Elvora.Dwg.Entities;
    using ObjectCodecs;
    
    
    abstract class EntityWriter : DwgObjectWriter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        sealed protected override void WriteHeaderData(object entity, Dictionary<object, int> handles, BitWriter writer)
        {
            DimensionRecord record = (DimensionRecord)entity;
            DwgEntity owner = record.GetEntity();
            WriteCommonData(record, handles, writer);
            WriteEntityData(owner, writer);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object entity, Dictionary<object, int> handles, BitWriter writer)
        {
            DimensionRecord record = (DimensionRecord)entity;
            WriteCommonHandles(record, handles, writer);
            WriteEntityExtra(record.GetEntity(), handles, writer);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHandle(object entity, Dictionary<object, int> handles)
        {
            DimensionRecord record = (DimensionRecord)entity;
            // The handle is looked up by the entity, not by the record. The entity must therefore
            // be a key in handles, or the indexer throws KeyNotFoundException.
            return handles[record.GetEntity()];
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void WriteCommonData(DimensionRecord record, Dictionary<object, int> handles, BitWriter writer)
        {
            DwgEntity owner = record.GetEntity();
            int handle = handles[owner];
            writer.WriteBit(0);
            // The two-bit mode is 2 when the entity's block matches GetModelSpace() and 1 when it matches
            // GetPaperSpace(); in every other case it is 0, and then the trailer writes an explicit owner
            // reference.
            Elvora.Dwg.DwgBlock block = owner.FindBlock();
            if (block == record.GetModelSpace())
            {
                writer.WriteTwoBits((byte)2);
            }
            else
            {
                if (block == record.GetPaperSpace())
                {
                    writer.WriteTwoBits((byte)1);
                }
                else
                {
                    writer.WriteTwoBits((byte)0);
                }
            }
            writer.WriteBitLong(0);
            if ((int)writer.Version > 6)
            {
                // For versions above 6 this bit is 1 when the entity has no field. When the entity
                // has a field, WriteCommonHandles writes the field handle instead.
                writer.WriteBit((byte)(owner.HasField ? 0 : 1));
            }
            else
            {
                // For versions 6 and below, the neighbours are the entities before and after this
                // one in its block. The first entity uses the block handle plus 1, and the last
                // uses the block handle plus 2. The bit is 1 only when both neighbours are
                // consecutive with this handle. For example, block 40 with a first entity 42
                // followed by 43 gives 41 and 43, so the bit is 1 and the trailer skips the two
                // links.
                int prevHandle = 0, nextHandle = 0;
                if (record.GetIndex() > 0)
                {
                    prevHandle = handles[block[record.GetIndex() - 1]];
                }
                else
                {
                    prevHandle = handles[block] + 1;
                }
                if (record.GetIndex() < block.Count - 1)
                {
                    nextHandle = handles[block[record.GetIndex() + 1]];
                }
                else
                {
                    nextHandle = handles[block] + 2;
                }
                if (prevHandle == handle - 1 && nextHandle == handle + 1)
                {
                    writer.WriteBit(1);
                }
                else
                {
                    writer.WriteBit(0);
                }
            }
            writer.WriteCmColor(owner.Color);
            writer.WriteBitDouble(owner.LinetypeScale);
            // Two linetype bits: 00 by layer, 01 by block, 10 for any other system linetype, and
            // 11 for a non-system linetype. For a non-system linetype, WriteCommonHandles adds its
            // handle at the end of the trailer.
            if (owner.Linetype.IsSystem)
            {
                Elvora.Dwg.DwgLinetypes linetypes = owner.Drawing.Linetypes;
                if (owner.Linetype == linetypes.ByLayer)
                {
                    writer.WriteBit(0);
                    writer.WriteBit(0);
                }
                else
                {
                    if (owner.Linetype == linetypes.ByBlock)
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
            writer.WriteRawByte(BlockSelector.ToLineweightIndex(owner.Lineweight));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void WriteCommonHandles(DimensionRecord record, Dictionary<object, int> handles, BitWriter writer)
        {
            DwgEntity owner = record.GetEntity();
            int handle = handles[owner];
            Elvora.Dwg.DwgBlock block = owner.FindBlock();
            // Only an entity outside model and paper space, written with mode 0 in the header,
            // gets an explicit owner reference relative to its own handle.
            if (block != record.GetModelSpace() && block != record.GetPaperSpace())
            {
                writer.WriteHandleReference(3, handle, handles[block]);
            }
            if ((int)writer.Version > 6)
            {
                if (owner.HasField)
                {
                    writer.WriteHandle(3, record.GetFieldHandle());
                }
            }
            if ((int)writer.Version < 7)
            {
                writer.WriteHandle(3, 0);
                // Uses the same neighbour rule as WriteCommonData, and writes the two references
                // only when the header bit was 0.
                int prevHandle = 0, nextHandle = 0;
                if (record.GetIndex() > 0)
                {
                    prevHandle = handles[block[record.GetIndex() - 1]];
                }
                else
                {
                    prevHandle = handles[block] + 1;
                }
                if (record.GetIndex() < block.Count - 1)
                {
                    nextHandle = handles[block[record.GetIndex() + 1]];
                }
                else
                {
                    nextHandle = handles[block] + 2;
                }
                if (prevHandle != handle - 1 || nextHandle != handle + 1)
                {
                    writer.WriteHandleReference(4, handle, prevHandle);
                    writer.WriteHandleReference(4, handle, nextHandle);
                }
            }
            writer.WriteHandle(5, handles[owner.Layer]);
            if (!owner.Linetype.IsSystem)
            {
                writer.WriteHandle(5, handles[owner.Linetype]);
            }
        }
        
        /// <summary>
        /// Empty by default. TextWriter overrides it to add the style handle after the common
        /// handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        virtual protected void WriteEntityExtra(DwgEntity entity, Dictionary<object, int> handles, BitWriter writer)
        {
        }
        
        abstract protected void WriteEntityData(DwgEntity entity, BitWriter writer);
    }
}
