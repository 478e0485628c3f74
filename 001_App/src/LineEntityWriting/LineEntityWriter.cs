/*
 * Writes a DwgLine's geometry. First comes a flag saying whether both Z values are zero. Then the
 * coordinates follow, each end value written with its start value as the default. Zero thickness
 * and the default extrusion always close it.
 */
using App.Startup;
using BitStreams;
using cl;
using EntityCodecs;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using Elvora.Dwg.Entities;

namespace LineEntityWriting
{
    internal class LineEntityWriter : EntityWriter
    {
        public static readonly LineEntityWriter Instance;

        #region Overrides

        /// <inheritdoc />
        protected override void WriteEntityData(DwgEntity entity, BitWriter writer)
        {
            // Nothing is written when FeatureFlags.xn(288) returns true.
            if (FeatureFlags.xn(288)) return;
            var line = (DwgLine)entity;

            var is2D = false;
            // Both Z values must be exactly 0. For example, a line from (1, 2, 0) to (1, 5, 0)
            // writes no Z values, while any nonzero Z writes both.
            if (line.StartPoint.Z == 0 && line.EndPoint.Z == 0)
                is2D = true;

            writer.WriteBool(is2D);
            
            writer.WriteRawDouble(line.StartPoint.X);
            writer.WriteBitDoubleWithDefault(line.EndPoint.X, line.StartPoint.X);
            writer.WriteRawDouble(line.StartPoint.Y);
            writer.WriteBitDoubleWithDefault(line.EndPoint.Y, line.StartPoint.Y);
            
            if (!is2D)
            {
                writer.WriteRawDouble(line.StartPoint.Z);
                writer.WriteBitDoubleWithDefault(line.EndPoint.Z, line.StartPoint.Z);
            }

            writer.WriteThickness(0.0);
            writer.WriteDefaultExtrusion();
        }

        public override short Type
        {
            get { return 0x13; }
        }

        #endregion // Overrides

        #region CTor

        public LineEntityWriter()
        {
            WarmupHelper.Warmup();
        }

        static LineEntityWriter()
        {
            WarmupHelper.Warmup();
            Instance = new LineEntityWriter();
        }

        #endregion // CTor
    }
}
