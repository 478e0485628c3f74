/*
 * Writes a standalone object that carries one text value under a handle chosen by the caller.
 * GetHandle ignores its arguments and returns that handle. The trailer points with code 4 to
 * handle 9, the value HandleListObject.GetHandle returns, and writes zero for the remaining
 * references.
 */
namespace NamedCodecs
{
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using BitStreams;
    using ObjectCodecs;
    
    
    class IndexedTextObject : DwgObjectWriter
    {
        /// <summary>
        /// Fixed at construction, so one instance describes one object, and the entity argument of
        /// each method is never read.
        /// </summary>
        int handle;
        string value;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IndexedTextObject(int handle, string value)
        {
            this.handle = handle;
            this.value = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteHeaderData(object entity, Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteBitLong(0);
            // Versions above 6 get an extra bit here, while versions below 7 get an extra zero
            // handle in WriteTrailerData.
            if ((int)writer.Version > 6)
            {
                writer.WriteBit(1);
            }
            writer.WriteTextString(value);
            writer.WriteBit(1);
            writer.WriteBitShort(0);
            writer.WriteBit(0);
            writer.WriteRawByte(0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object entity, Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteHandle(4, 9);
            if ((int)writer.Version < 7)
            {
                writer.WriteHandle(3, 0);
            }
            writer.WriteHandle(5, 0);
        }
        
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 67;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHandle(object entity, Dictionary<object, int> handles)
        {
            return handle;
        }
    }
}
