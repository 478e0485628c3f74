/*
 * Writes an angular dimension entity by appending its arc definition point and four 3D points to
 * the shared dimension fields.
 */
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using Elvora.Dwg.DimensionWriters;
using BitStreams;

namespace Elvora.Dwg.AngularDimensions
{
    class AngularDimensionWriter : DimensionWriter
    {
        public AngularDimensionWriter(int dimstyleHandle) : base(dimstyleHandle) { }
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            base.WriteEntityData(entity, writer);
            DwgDimensionAngular dim = (DwgDimensionAngular)entity;
            // The arc point goes out as a raw 2D point, unlike the 3D points after it, and the
            // points keep a fixed order with the second extension line before the first.
            writer.WriteRawPoint2D(dim.ArcDefinitionPoint);
            writer.WritePoint3D((Vector3D)dim.ExtLine2EndPoint);
            writer.WritePoint3D((Vector3D)dim.ExtLine2StartPoint);
            writer.WritePoint3D((Vector3D)dim.ExtLine1StartPoint);
            writer.WritePoint3D((Vector3D)dim.DefinitionPoint);
        }

        public override short Type { get { return 0x18; } }
    }
}
