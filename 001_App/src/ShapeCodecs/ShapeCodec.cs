/*
 * Writes a DwgShape's body from the shape's own fields plus two constants, and adds a reference to
 * its Style as extra handle data.
 */
using System;
using System.Collections.Generic;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using BitStreams;
using EntityCodecs;

namespace ShapeCodecs
{
    internal class ShapeCodec : EntityWriter
    {
        public static readonly ShapeCodec Instance = new ShapeCodec();
        
        #region Overriden EntityWriter Methods

        protected override void WriteEntityData(DwgEntity obj, BitWriter owner)
        {
            DwgShape instance = (DwgShape)obj;
            owner.WritePoint3D(instance.Position);
            owner.WriteBitDouble(instance.Size);
            owner.WriteBitDouble(instance.Rotation);
            owner.WriteBitDouble(instance.Ratio);
            owner.WriteBitDouble(instance.Oblique);
            owner.WriteBitDouble(0.0);
            // ShapeIndex is cast to short, so values outside the short range wrap.
            owner.WriteBitShort((short)instance.ShapeIndex);
            // The extrusion written is always UnitZ; no property of the shape is consulted for it.
            owner.WritePoint3D(Vector3D.UnitZ);
        }

        protected override void WriteEntityExtra(DwgEntity obj, Dictionary<object, int> handles, BitWriter owner)
        {
            DwgShape instance = (DwgShape)obj;
            // instance.Style must be a key in handles, or the lookup throws KeyNotFoundException.
            owner.WriteHandle(5, handles[instance.Style]);
        }

        public override short Type
        {
            get
            {
                return 0x21;
            }
        }

        #endregion        
    }
}
