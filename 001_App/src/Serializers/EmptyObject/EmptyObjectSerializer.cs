/*
 * Writes an object whose header and trailer hold only fixed values. Nothing from obj or the handle
 * map reaches the output. The overrides supply the header bits, the trailer handles, a fixed type
 * code and a fixed handle. The writer's Version decides which optional fields appear. One shared
 * instance is held in Default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Elvora.Dwg;
using BitStreams;
using ObjectCodecs;
namespace Serializers.EmptyObject
{
    internal class EmptyObjectSerializer : DwgObjectWriter
    {
        /// <summary>
        /// Holds the same value that GetHandle returns, but GetHandle returns a literal rather than
        /// this constant, so changing one leaves the other as it is.
        /// </summary>
        public const int DefaultHandle = 4;
        public static readonly EmptyObjectSerializer Default;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteHeaderData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteBitLong(0);
            // Versions above 6 get one extra bit here. The trailer's `< 7` test is the exact
            // complement for integer versions, so each version writes exactly one of the two
            // optional fields.
            bool isNewVersion = (int)writer.Version > 6;
            if (isNewVersion)
            {
                writer.WriteBit(1);
            }
            writer.WriteTextString(string.Empty);
            writer.WriteBit(1);
            writer.WriteBitShort(0);
            writer.WriteBit(0);
            writer.WriteBit(1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteHandle(4, 92);
            bool isOldVersion = (int)writer.Version < 7;
            if (isOldVersion)
            {
                writer.WriteHandle(3, 0);
            }
            writer.WriteHandle(5, 0);
            writer.WriteHandle(4, 0);
            writer.WriteHandle(5, 0);
        }
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 71;
            }
        }
        /// <summary>
        /// Ignores both arguments, so every object written through this serializer reports handle
        /// 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHandle(object obj, Dictionary<object, int> handles)
        {
            return 4;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static EmptyObjectSerializer() { Default = new EmptyObjectSerializer(); }
    }
}
