/*
 * Writes the common entity preamble and handle trailer for one entity whose handle, previous and
 * next handles, normal, object count and type code are all fixed at construction. The header's
 * link bit and two-bit linetype code decide which handles the trailer must emit, so the two
 * overrides have to stay in step. The layout changes at AC1015, tested by comparing the version
 * enum as an int.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using BitStreams;
using ObjectCodecs;
using ca;

namespace EntityRecords
{
    internal class EntityRecord : DwgObjectWriter
    {       
        private DwgEntity _parent;
        private int _handle;
        /// <summary>
        /// Before AC1015, previous and next handles of exactly _handle - 1 and _handle + 1 are
        /// treated as implicit and are not written out.
        /// </summary>
        private int _previousHandle;
        private int _nextHandle;
        private Vector3D _normal;
        private byte _objectsCount;
        private short _type;
        
        public EntityRecord(DwgEntity dwgAttribute, int handle, int previousHandle, int nextHandle, Vector3D normal, byte objectsCount, short type)
        {
            _parent = dwgAttribute;
            _handle = handle;
            _previousHandle = previousHandle;
            _nextHandle = nextHandle;
            _normal = normal;
            _objectsCount = objectsCount;
            _type = type;
        }
        
        /// <summary>
        /// Returns the stored handle whatever object or dictionary is passed.
        /// </summary>
        public override int GetHandle(object dwgObject, Dictionary<object, int> handles)
        {
            return _handle;
        }
        
        public override short Type
        {
            get
            {
                return _type;
            }
        }
        
        protected override void WriteHeaderData(object currentClass, Dictionary<object, int> handles, BitWriter owner)
        {
            WriteCommonEntityData(handles, owner);
            owner.WriteRawByte(_objectsCount);
            owner.WritePoint3D(_normal);
        }
        
        private void WriteCommonEntityData(Dictionary<object, int> handles, BitWriter owner)
        {
            owner.WriteBit(0);
            owner.WriteTwoBits(0);
            owner.WriteBitLong(0);
            
            if((int)owner.Version < (int)ACadVersion.AC1015)
            {
                // Example: handle 20 with previous 19 and next 21 writes 1 here, and
                // WriteEntityHandles then skips both neighbour references. Handle 20 with previous
                // 7 writes 0, and both references are written.
                if(_previousHandle == _handle - 1 && _nextHandle == _handle + 1)
                {
                    owner.WriteBit(1);
                }
                else
                {
                    owner.WriteBit(0);
                }
            }
            else
            {
                owner.WriteBit(1);
            }
                            
            owner.WriteCmColor(_parent.Color);
            owner.WriteBitDouble(_parent.LinetypeScale);
            // Two-bit linetype code: 00 is ByLayer, 01 is ByBlock, 10 is any other system
            // linetype, and 11 is a drawing linetype whose handle is appended in the trailer.
            if(_parent.Linetype.IsSystem)
            {
                DwgLinetypes defaults = _parent.Drawing.Linetypes;
                if(_parent.Linetype == defaults.ByLayer)
                {
                    owner.WriteBit(0);
                    owner.WriteBit(0);
                }
                else if(_parent.Linetype == defaults.ByBlock)
                {
                    owner.WriteBit(0);
                    owner.WriteBit(1);
                }
                else
                {
                    owner.WriteBit(1);
                    owner.WriteBit(0);
                }
            }
            else
            {
                owner.WriteBit(1);
                owner.WriteBit(1);
            }
                            
            owner.WriteBit(0);
            owner.WriteBit(0);
            owner.WriteBitShort(0);
            // The lineweight goes through BlockSelector.ToLineweightIndex and is stored as a
            // single raw byte.
            owner.WriteRawByte(BlockSelector.ToLineweightIndex(_parent.Lineweight));
        }
                
        protected override void WriteTrailerData(object currentClass, Dictionary<object, int> handles, BitWriter owner)
        {
            WriteEntityHandles(handles, owner);
        }
        
        private void WriteEntityHandles(Dictionary<object, int> handles, BitWriter owner)
        {
            // Reference to _parent's handle, encoded relative to this record's handle. _parent,
            // its Layer and any non-system Linetype must all be keys in handles, or the lookup
            // throws KeyNotFoundException.
            owner.WriteHandleReference(3, _handle, handles[_parent]);
            
            if((int)owner.Version < (int)ACadVersion.AC1015)
            {
                owner.WriteHandle(3, 0x00);
                // This is the exact negation of the header's link-bit test, so explicit neighbour
                // references appear only when that bit was 0.
                if(_previousHandle != _handle - 1 || _nextHandle != _handle + 1)
                {
                    owner.WriteHandleReference(4, _handle, _previousHandle);
                    owner.WriteHandleReference(4, _handle, _nextHandle);
                }
            }
        
            owner.WriteHandle(5, handles[_parent.Layer]);
            
            if(!_parent.Linetype.IsSystem)
            {
                owner.WriteHandle(5, handles[_parent.Linetype]);
            }            
        }
    }
}
