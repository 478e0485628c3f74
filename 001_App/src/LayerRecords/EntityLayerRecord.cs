/*
 * Writes a fixed entity preamble and trailer for an entity given only its handle: colour ByLayer,
 * linetype scale 1.0, lineweight byte 29, and layer Layer0. The entity itself is read only in the
 * trailer, for its own handle and its drawing's Layer0.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using BitStreams;
using ObjectCodecs;

namespace LayerRecords
{
    internal class EntityLayerRecord : DwgObjectWriter
    {
        private int _handle;

        public EntityLayerRecord(int handle)
        {
            _handle = handle;
        }

        #region Overriden DwgObjectWriter Methods

        protected override void WriteHeaderData(object obj, Dictionary<object, int> handles, BitWriter owner)
        {
            owner.WriteBit(0);
            owner.WriteTwoBits(0);
            owner.WriteBitLong(0);
            // Before AC1015 the link bit is 0, which is why the trailer then writes explicit
            // neighbour handles, both zero.
            if((int)owner.Version < (int)ACadVersion.AC1015)
                owner.WriteBit(0);
            else
                owner.WriteBit(1);
            owner.WriteCmColor(CadColor.ByLayer);
            owner.WriteBitDouble(1.0);
            // The first two zero bits match EntityRecord's ByLayer linetype code, so no linetype
            // handle follows in the trailer.
            owner.WriteBit(0);
            owner.WriteBit(0);
            owner.WriteBit(0);
            owner.WriteBit(0);
            owner.WriteBitShort(0);
            owner.WriteRawByte(29);
        }

        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter owner)
        {
            // obj must be a DwgEntity that is a key in handles, or the cast or the lookup throws.
            DwgEntity dwgEntity = (DwgEntity)obj;
            owner.WriteHandleReference(3, _handle, handles[dwgEntity]);
            if((int)owner.Version < (int)ACadVersion.AC1015)
            {
                owner.WriteHandle(3, 0x00);
                owner.WriteHandle(4, 0x00);
                owner.WriteHandle(4, 0x00);
            }
            owner.WriteHandle(5, handles[dwgEntity.Drawing.Layers.Layer0]);
        }

        public override short Type
        {
            get
            {
                return 6;
            }
        }

        public override int GetHandle(object dwgObject, Dictionary<object, int> handles)
        {
            return _handle;
        }

        #endregion
    }
}
