/*
 * Writes one object whose own handle is always 9 and which lists the handles given to the
 * constructor. OwnedObjectWriter writes their count in the header, and this class appends each
 * handle with code 2 after the base trailer.
 */
namespace HandleListCodecs
{
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using BitStreams;
    using OwnedCodecs;
    
    
    class HandleListObject : OwnedObjectWriter
    {
        /// <summary>
        /// Equal to the value that GetHandle returns.
        /// </summary>
        public const int FixedHandleSize = 9;
        int[] ownedHandles;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HandleListObject(params int[] handles)
        {
            this.ownedHandles = handles;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int GetHandleCount(object entity)
        {
            return ownedHandles.Length;
        }
        
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 66;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHandle(object entity, Dictionary<object, int> handles)
        {
            return 9;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteTrailerData(object entity, Dictionary<object, int> handles, BitWriter writer)
        {
            // The base trailer comes first. GetOwnerHandle is not overridden, so it writes owner 0
            // on versions 6 and below and no owner on later versions.
            base.WriteTrailerData(entity, handles, writer);
            for (int i = 0; i < ownedHandles.Length; ++i)
            {
                writer.WriteHandle(2, ownedHandles[i]);
            }
        }
    }
}
