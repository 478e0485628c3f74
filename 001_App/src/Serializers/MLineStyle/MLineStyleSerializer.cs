/*
 * Encodes a multiline style object: its name, description, remapped flag bits, fill colour and end
 * angles. For every element it also writes the offset, colour and a linetype index. The trailer is
 * a fixed pair of handles, plus one more on versions below 7. The object's own handle comes from
 * the shared handle map, so the style must be registered there before GetHandle runs; the
 * multiline entity writer looks the same style up in that map.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Elvora.Dwg;
using BitStreams;
using ObjectCodecs;
namespace Serializers.MLineStyle
{
    internal class MLineStyleSerializer : DwgObjectWriter
    {
        public static readonly MLineStyleSerializer Default;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteHeaderData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            DwgMLineStyle dwgMLineStyle = (DwgMLineStyle)obj;
            writer.WriteBitLong(1);
            bool isNewVersion = (int)writer.Version > 6;
            if (isNewVersion)
            {
                writer.WriteBit(1);
            }
            writer.WriteTextString(((DwgNamedObject)dwgMLineStyle).Name);
            writer.WriteTextString(dwgMLineStyle.Description);
            // Flag bits are moved into the written layout one at a time, and bits not listed are
            // dropped. Bits 1 and 2 swap, 32 and 64 swap, 512 and 1024 swap, and 16 and 256 keep
            // their place. For example, 65 (1 | 64) becomes 34 (2 | 32).
            int flags = (int)dwgMLineStyle.Flags;
            int dwgFlags = 0;
            if ((flags & 1) == 1)
            {
                dwgFlags |= 2;
            }
            if ((flags & 2) == 2)
            {
                dwgFlags |= 1;
            }
            if ((flags & 16) == 16)
            {
                dwgFlags |= 16;
            }
            if ((flags & 64) == 64)
            {
                dwgFlags |= 32;
            }
            if ((flags & 32) == 32)
            {
                dwgFlags |= 64;
            }
            if ((flags & 256) == 256)
            {
                dwgFlags |= 256;
            }
            if ((flags & 1024) == 1024)
            {
                dwgFlags |= 512;
            }
            if ((flags & 512) == 512)
            {
                dwgFlags |= 1024;
            }
            writer.WriteBitShort((short)dwgFlags);
            writer.WriteEntityColor(dwgMLineStyle.FillColor);
            writer.WriteBitDouble(dwgMLineStyle.StartAngle);
            writer.WriteBitDouble(dwgMLineStyle.EndAngle);
            writer.WriteRawByte((byte)dwgMLineStyle.Count);
            for (int i = 0; i < dwgMLineStyle.Count; i++)
            {
                writer.WriteBitDouble(dwgMLineStyle[i].Offset);
                writer.WriteEntityColor(dwgMLineStyle[i].Color);
                // System linetypes count down from 32767 by their Index, and other linetypes are
                // shifted down by 2. For example, a system Index of 1 writes 32766, and a
                // non-system Index of 5 writes 3.
                bool isSystem = ((DwgNamedObject)dwgMLineStyle[i].Linetype).IsSystem;
                if (isSystem)
                {
                    writer.WriteBitShort((short)(32767 - ((DwgNamedObject)dwgMLineStyle[i].Linetype).Index));
                }
                else
                {
                    writer.WriteBitShort((short)(((DwgNamedObject)dwgMLineStyle[i].Linetype).Index - 2));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteHandle(4, 23);
            writer.WriteHandle(4, 23);
            bool isOldVersion = (int)writer.Version < 7;
            if (isOldVersion)
            {
                writer.WriteHandle(3, 0);
            }
        }
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 73;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHandle(object obj, Dictionary<object, int> handles)
        {
            // Throws KeyNotFoundException when obj has no entry in the map.
            return handles[obj];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MLineStyleSerializer() { Default = new MLineStyleSerializer(); }
    }
}
