/*
 * Writes a diameter dimension entity by appending its first point and definition point, then a
 * constant zero double, to the shared dimension fields.
 */
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using Elvora.Dwg.DimensionWriters;
using BitStreams;

namespace Elvora.Dwg.DiameterDimensions
{
    class DiameterDimensionWriter : DimensionWriter
    {
        public DiameterDimensionWriter(int dimstyleHandle) : base(dimstyleHandle) { }
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            // The base call comes first because the shared fields must precede the diameter points
            // in the stream.
            base.WriteEntityData(entity, writer);
            DwgDimensionDiameter dim = (DwgDimensionDiameter)entity;
            writer.WritePoint3D((Vector3D)dim.FirstPoint);
            writer.WritePoint3D((Vector3D)dim.DefinitionPoint);
            writer.WriteBitDouble(0.0);
        }
        public override short Type { get { return 0x1A; } }
    }
}
