/*
 * Writes the arc-specific part of an entity record: center, radius, a zero thickness, the default
 * extrusion, then the start and end angles. EntityWriter.WriteHeaderData writes this part after
 * the common entity data.
 */
namespace ArcCodecs
{
    using System.Runtime.CompilerServices;
    using Elvora.Dwg.Entities;
    using Elvora.Cad.Foundation;
    using EntityCodecs;
    using BitStreams;
    
    
    class ArcWriter : EntityWriter
    {
        /// <summary>
        /// Single shared instance, created by the static constructor. The writer keeps no
        /// per-entity state.
        /// </summary>
        public static readonly ArcWriter Instance;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        override protected void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            DwgArc arc = (DwgArc)entity;
            writer.WritePoint3D(arc.Center);
            writer.WriteBitDouble(arc.Radius);
            writer.WriteThickness(0d);
            writer.WriteDefaultExtrusion();
            writer.WriteBitDouble(arc.StartAngle);
            writer.WriteBitDouble(arc.EndAngle);
        }
        
        public override short Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 17;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ArcWriter()
        {
            Instance = new ArcWriter();
        }
    }
}
