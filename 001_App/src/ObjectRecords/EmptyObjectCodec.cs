/*
 * A singleton writer whose header and trailer consist entirely of constants; the object passed in
 * is never read. Only the AC1015 boundary changes the output: from AC1015 on the header gains one
 * bit, and before it the trailer gains a zero code-3 handle.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg.Entities;
using Elvora.Dwg;
using BitStreams;
using ObjectCodecs;

namespace ObjectRecords
{
    internal class EmptyObjectCodec : DwgObjectWriter
    {
        #region Constants

        public const int DefaultHandle = 101;

        #endregion
        
        #region Singleton

        public static readonly EmptyObjectCodec Instance = new EmptyObjectCodec();

        #endregion

        #region Overriden DwgObjectWriter Methods

        public override short Type
        {
            get
            {
                return 0x213;
            }
        }

        /// <summary>
        /// Every call returns DefaultHandle, so each object written by this codec gets handle 101.
        /// </summary>
        public override int GetHandle(object dwgObject, Dictionary<object, int> handles)
        {
            return DefaultHandle;
        }

        protected override void WriteHeaderData(object obj, Dictionary<object, int> handles, BitWriter owner)
        {
            owner.WriteBitLong(1);
            // This bit sits right after the first bit long, so every later header field is shifted
            // by one bit between the two version ranges.
            if((int)owner.Version >= (int)ACadVersion.AC1015)
                owner.WriteBit(1);
            owner.WriteBitLong(0);
            owner.WriteBitShort(1);
            owner.WriteBitShort(1);
            owner.WriteBitShort(1);
        }

        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter owner)
        {
            owner.WriteHandle(4, 12);
            owner.WriteHandle(4, 12);
            if((int)owner.Version < (int)ACadVersion.AC1015)
            {
                owner.WriteHandle(3, 0x00);
            }
        }
        #endregion
    }
}
