/*
 * Writes a three-point angular dimension by appending its arc definition point, both extension
 * line end points and its center to the shared dimension fields.
 */
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using Elvora.Dwg.DimensionWriters;
using BitStreams;

namespace Elvora.Dwg.ThreePointAngularDimensions
{
    class ThreePointAngularDimensionWriter : DimensionWriter
    {
        /// <summary>
        /// The constructor argument is passed to the base class as the fixed style handle written
        /// for every entity.
        /// </summary>
        public ThreePointAngularDimensionWriter(int dimHandle) : base(dimHandle) { }
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            base.WriteEntityData(entity, writer);
            DwgDimension3PointAngular dim = (DwgDimension3PointAngular)entity;
            writer.WritePoint3D((Vector3D)dim.ArcDefinitionPoint);
            writer.WritePoint3D((Vector3D)dim.ExtLine2EndPoint);
            writer.WritePoint3D((Vector3D)dim.ExtLine1EndPoint);
            writer.WritePoint3D((Vector3D)dim.Center);
        }
        public override short Type { get { return 0x17; } }
    }
}
