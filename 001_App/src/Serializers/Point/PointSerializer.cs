/*
 * Encodes a point entity from its position alone. Thickness is written as 0, the extrusion as the
 * writer's default, and a trailing double as 0, so Position is the only value that varies between
 * points.
 */
using System;
using System.Runtime.CompilerServices;
using Elvora.Dwg.Entities;
using BitStreams;
using EntityCodecs;
namespace Serializers.Point
{
    internal class PointSerializer : EntityWriter
    {
        public static readonly PointSerializer Default;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            DwgPoint dwgPoint = (DwgPoint)entity;
            writer.WritePoint3D(dwgPoint.Position);
            writer.WriteThickness(0.0);
            writer.WriteDefaultExtrusion();
            writer.WriteBitDouble(0.0);
        }
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 27;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PointSerializer() { Default = new PointSerializer(); }
    }
}
