/*
 * Writes an aligned dimension entity: the shared dimension fields first, then its two base points
 * and its definition point, followed by a constant zero double.
 */
using Elvora.Dwg.Entities;
using Elvora.Cad.Foundation;
using Elvora.Dwg.DimensionWriters;
using BitStreams;

namespace Elvora.Dwg.AlignedDimensions
{
    class AlignedDimensionWriter : DimensionWriter
    {
        public AlignedDimensionWriter(int dimstylehandle) : base(dimstylehandle) { }
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            base.WriteEntityData(entity, writer);
            DwgDimensionAligned dim = (DwgDimensionAligned)entity;
            writer.WritePoint3D((Vector3D)dim.BasePoint1);
            writer.WritePoint3D((Vector3D)dim.BasePoint2);
            writer.WritePoint3D((Vector3D)dim.DefinitionPoint);
            writer.WriteBitDouble(0.0);
        }
        /// <summary>
        /// Constant type code returned for every aligned dimension this writer emits.
        /// </summary>
        public override short Type { get { return 0x16; } }
    }
}
