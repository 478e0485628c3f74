/*
 * Writes an object with fixed content. The header is one bit-long, plus one bit on versions above
 * 6. The trailer is a set of fixed handles whose shape varies only by version. Nothing from obj or
 * the handle map is read, and the single Default instance always reports type 501 and handle 15.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Elvora.Dwg;
using BitStreams;
using ObjectCodecs;
namespace Serializers.ObjectContext
{
    internal class ObjectContextSerializer : DwgObjectWriter
    {
        public static readonly ObjectContextSerializer Default;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteHeaderData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteBitLong(1);
            bool isNewVersion = (int)writer.Version > 6;
            if (isNewVersion)
            {
                writer.WriteBit(1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteHandle(4, 14);
            writer.WriteHandle(4, 14);
            bool isOldVersion = (int)writer.Version < 7;
            if (isOldVersion)
            {
                writer.WriteHandle(3, 0);
            }
            // Written after the version-dependent handle, so versions below 7 get four trailer
            // handles and later versions get three.
            writer.WriteHandle(3, 16);
        }
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 501;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHandle(object obj, Dictionary<object, int> handles)
        {
            // Both arguments are ignored.
            return 15;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ObjectContextSerializer() { Default = new ObjectContextSerializer(); }
    }
}
