/*
 * Writes a DwgSpline's body: a fixed leading short, Degree, a fixed 1e-10, both tangent vectors,
 * then the points as 3D points.
 */
using System;
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using BitStreams;
using EntityCodecs;

namespace SplineCodecs
{
    internal class SplineCodec : EntityWriter
    {
        public static readonly SplineCodec Instance = new SplineCodec();
        
        #region Overriden EntityWriter Methods

        protected override void WriteEntityData(DwgEntity obj, BitWriter owner)
        {
            DwgSpline instance = (DwgSpline)obj;
            owner.WriteBitShort(2);
            owner.WriteBitShort((short)instance.Degree);
            owner.WriteBitDouble(1e-10);
            owner.WritePoint3D(instance.StartTangentVector);
            owner.WritePoint3D(instance.EndTangentVector);
            int count = instance.Count;
            // Counts above short.MaxValue are clamped, and the loop writes only that many points.
            // For example, 40000 points give a count of 32767, and the last 7233 points are not
            // written.
            if(count > short.MaxValue)
                count = short.MaxValue;
            owner.WriteBitLong(count);
            for(int i = 0; i < count; ++i)
            {
                owner.WritePoint3D(instance[i]);
            }
        }
        
        public override short Type
        {
            get
            {
                return 0x24;
            }
        }

        #endregion
    }
}
