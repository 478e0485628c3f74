/*
 * Base for objects that list owned handles. The header writes a zero, then an owner flag on
 * versions above 6, then the count from GetHandleCount. The trailer writes a zero handle with code
 * 4 and then the owner handle. GetOwnerHandle is called by both methods, so it must give the same
 * result each time.
 */
namespace OwnedCodecs
{
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using BitStreams;
    using ObjectCodecs;
    
    
    abstract class OwnedObjectWriter : DwgObjectWriter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteHeaderData(object entity, Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteBitLong(0);
            if ((int)writer.Version > 6)
            {
                writer.WriteBool(GetOwnerHandle(entity, handles) == 0);
            }
            writer.WriteBitLong(GetHandleCount(entity));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object entity, Dictionary<object, int> handles, BitWriter writer)
        {
            writer.WriteHandle(4, 0);
            int owner = GetOwnerHandle(entity, handles);
            // On versions above 6 the owner handle is written only when it is non-zero, which
            // matches the flag the header wrote. On version 6 and below it is always written, even
            // when it is 0.
            if ((int)writer.Version > 6)
            {
                if (owner != 0)
                {
                    writer.WriteHandle(3, owner);
                    return;
                }
            }
            else
            {
                writer.WriteHandle(3, owner);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int GetOwnerHandle(object entity, Dictionary<object, int> handles)
        {
            return 0;
        }
        
        protected abstract int GetHandleCount(object entity);
    }
}
