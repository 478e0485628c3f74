/*
 * Writes an ordinate dimension entity: shared dimension fields, then the definition, start and end
 * points, and one byte giving the ordinate axis.
 */
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using Elvora.Dwg.DimensionWriters;
using BitStreams;

namespace Elvora.Dwg.OrdinateDimensions
{
    class OrdinateDimensionWriter : DimensionWriter
    {
        public OrdinateDimensionWriter(int dimstyleHandle) : base(dimstyleHandle) { }

        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            base.WriteEntityData(entity, writer);
            DwgDimensionOrdinate dim = (DwgDimensionOrdinate)entity;
            writer.WritePoint3D((Vector3D)dim.DefinitionPoint);
            writer.WritePoint3D((Vector3D)dim.StartPoint);
            writer.WritePoint3D((Vector3D)dim.EndPoint);
            // YCoordinateType maps to 1 and every other ordinate type to 0, so the byte is always
            // 0 or 1.
            int ordtype = dim.OrdinateType == AcOrdinateType.YCoordinateType ? 1 : 0;
            writer.WriteRawByte((byte)ordtype);
        }

        public override short Type { get { return 0x14; } }
    }
}
