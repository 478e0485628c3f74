/*
 * Writes one DwgStyle table entry, whose own handle comes from the handles dictionary and whose
 * trailer points at the style table's fixed handle. Shape styles are written with an empty name
 * and the shape bit set; text styles are written with their Name and the bit clear. The same
 * IsShape test drives both places, so they always agree.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg;
using BitStreams;
using ObjectCodecs;
using StyleCodecs;

namespace TextStyleCodecs
{
    internal class TextStyleCodec : DwgObjectWriter
    {
        public static readonly TextStyleCodec Instance = new TextStyleCodec();
        
        #region Overriden DwgObjectWriter Methods

        protected override void WriteHeaderData(object obj, Dictionary<object, int> handles, BitWriter owner)
        {
            DwgStyle instance = (DwgStyle)obj;
            owner.WriteBitLong(0);
            if((int)owner.Version >= (int)ACadVersion.AC1015)
                owner.WriteBit(1);
            if(instance.IsShape)
                owner.WriteTextString(string.Empty);
            else
                owner.WriteTextString(instance.Name);
            owner.WriteBit(1);
            owner.WriteBitShort(0);
            owner.WriteBit(0);
            owner.WriteBit(0);
            if(instance.IsShape)
                owner.WriteBit(1);
            else
                owner.WriteBit(0);
            owner.WriteBitDouble(instance.Height);
            owner.WriteBitDouble(instance.Ratio);
            owner.WriteBitDouble(instance.Oblique);
            // The flags combine: a style that is both Backward and UpsideDown writes 2 | 4 = 6.
            byte flags = 0x00;
            if(instance.Backward)
                flags |= 2;
            if(instance.UpsideDown)
                flags |= 4;            
            owner.WriteRawByte(flags);
            owner.WriteBitDouble(instance.LastUsedHeight);
            owner.WriteTextString(instance.FileName);
            owner.WriteTextString(string.Empty);
        }

        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter owner)
        {
            // StyleTableCodec.FixedHandle ties each entry to the table written by StyleTableCodec.
            // Before AC1015 a zero code-3 handle follows, and the code-5 handle is always zero.
            owner.WriteHandle(4, StyleTableCodec.FixedHandle);
            if((int)owner.Version < (int)ACadVersion.AC1015)
                owner.WriteHandle(3, 0);
            owner.WriteHandle(5, 0);
        }
        
        public override int GetHandle(object dwgObject, Dictionary<object,int> handles)
        {
            // Unlike the table, each entry takes its handle from the dictionary, so every style
            // must be registered first, or this throws KeyNotFoundException.
            return handles[dwgObject];
        }
        
        public override short Type
        {
            get
            {
                return 0x35;
            }
        }

        #endregion
    }
}
