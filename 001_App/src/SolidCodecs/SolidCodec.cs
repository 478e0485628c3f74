/*
 * Writes a DwgSolid's body with zero thickness and the default extrusion, storing a single
 * elevation and four corners as 2D points.
 */
using System;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using BitStreams;
using EntityCodecs;

namespace SolidCodecs
{
    internal class SolidCodec : EntityWriter
    {
        public static readonly SolidCodec Instance = new SolidCodec();
        
        #region Overriden EntityWriter Methods

        protected override void WriteEntityData(DwgEntity obj, BitWriter owner)
        {
            DwgSolid instance = (DwgSolid)obj;
            owner.WriteThickness(0.0);
            // Only First.Z is stored, so the Z values of the other three corners are lost; each
            // corner contributes just its Pos.
            owner.WriteBitDouble(instance.First.Z);
            owner.WriteRawPoint2D(instance.First.Pos);
            owner.WriteRawPoint2D(instance.Second.Pos);
            owner.WriteRawPoint2D(instance.Third.Pos);
            owner.WriteRawPoint2D(instance.Fourth.Pos);
            owner.WriteDefaultExtrusion();
        }

        public override short Type
        {
            get
            {
                return 0x1f;
            }
        }

        #endregion
    }
}
