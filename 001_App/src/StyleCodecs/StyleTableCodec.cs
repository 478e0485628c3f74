/*
 * Writes the table object for a DwgStyles collection, always under handle 3, which TextStyleCodec
 * writes into each style entry. Its handle count is the style count. After the base trailer it
 * lists each style's handle in index order.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg;
using BitStreams;
using OwnedCodecs;

namespace StyleCodecs
{
    internal class StyleTableCodec : OwnedObjectWriter
    {
        public static readonly StyleTableCodec Instance = new StyleTableCodec();

        #region Constants

        public const int FixedHandle = 0x03;

        #endregion

        #region Overriden OwnedObjectWriter Methods
        
        public override int GetHandle(object dwgObject, Dictionary<object,int> handles)
        {
            return FixedHandle;
        }

        protected override int GetHandleCount(object obj)
        {
            return ((DwgStyles)obj).Count;
        }

        public override short Type
        {
            get
            {
                return 0x34;
            }
        }

        protected override void WriteTrailerData(object obj, Dictionary<object, int> handles, BitWriter owner)
        {
            base.WriteTrailerData(obj, handles, owner);
            DwgStyles dwgStyles = (DwgStyles)obj;
            for(int i = 0; i < dwgStyles.Count; ++i)
            {
                // Every style must already be a key in handles, or the lookup throws
                // KeyNotFoundException.
                owner.WriteHandle(2, handles[dwgStyles[i]]);
            }
        }

        #endregion
    }
}
