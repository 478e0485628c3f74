/*
 * A singleton writer for a DwgRay's body that writes its Position and then its Dirrection as 3D
 * points, with no extra handles. The instance keeps no state, so one object serves every ray.
 */
using System;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using BitStreams;
using EntityCodecs;

namespace RayCodecs
{
    internal class RayCodec : EntityWriter
    {
        public static readonly RayCodec Instance = new RayCodec();

        #region Overriden EntityWriter Methods

        protected override void WriteEntityData(DwgEntity obj, BitWriter owner)
        {
            DwgRay instance = (DwgRay)obj;
            owner.WritePoint3D(instance.Position);
            owner.WritePoint3D(instance.Dirrection);
        }

        public override short Type
        {
            get
            {
                return 0x28;
            }
        }

        #endregion
    }
}
