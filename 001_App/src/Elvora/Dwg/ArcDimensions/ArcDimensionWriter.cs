/*
 * Writes an arc dimension entity: shared dimension fields, four points, two zero bits around two
 * zero doubles, then the two extension line end points a second time.
 */
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using Elvora.Dwg.DimensionWriters;
using BitStreams;

namespace Elvora.Dwg.ArcDimensions
{
    class ArcDimensionWriter : DimensionWriter
    {
        public ArcDimensionWriter(int dimstyleHandle) : base(dimstyleHandle) { }
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            base.WriteEntityData(entity, writer);
            DwgDimensionArc dim = (DwgDimensionArc)entity;
            writer.WritePoint3D((Vector3D)dim.ArcDefinitionPoint);
            writer.WritePoint3D((Vector3D)dim.ExtLine2EndPoint);
            writer.WritePoint3D((Vector3D)dim.ExtLine1EndPoint);
            writer.WritePoint3D((Vector3D)dim.Center);
            
            // Fixed values written for every arc dimension whatever its properties; they must stay
            // between the center and the repeated end points.
            writer.WriteBit(0);
            writer.WriteBitDouble(0.0);
            writer.WriteBitDouble(0.0);
            writer.WriteBit(0);

            writer.WritePoint3D((Vector3D)dim.ExtLine2EndPoint);
            writer.WritePoint3D((Vector3D)dim.ExtLine1EndPoint);
        }
        public override short Type { get { return 0x1FA; } }
    }
}   
