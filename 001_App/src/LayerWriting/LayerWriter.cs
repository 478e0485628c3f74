/*
 * Serializes one DwgLayer as a table record. WriteHeaderData writes the name, the state flags and
 * the color. WriteExtraData adds the description as extended data. WriteTrailerData writes the
 * owner, the linetype and fixed handle references. The trailer's owner handle 2 is the constant
 * that LayersWriter.GetHandle returns. The linetype handle is read from the shared handles map.
 */
using System.Collections.Generic;
using App.Startup;
using BitStreams;
using ca;
using cl;
using ObjectCodecs;
using Elvora.Cad.Foundation;
using Elvora.Dwg;

namespace LayerWriting
{
    internal class LayerWriter : DwgObjectWriter
    {
        public static readonly LayerWriter Instance;

        #region Overrides
 
        public override short Type
        {
            get { return 51; }
        }

        protected override void WriteExtraData(
            object item, BitWriter writer, Dictionary<object, int> handles)
        {
            var layer = (DwgLayer)item;

            // A null or empty description writes no extended data at all.
            if (!string.IsNullOrEmpty(layer.Description))
            {
                var map2 = new List<KeyValuePair<short, object>>();

                map2.Add(new KeyValuePair<short, object>(1000, string.Empty));
                map2.Add(new KeyValuePair<short, object>(1000, layer.Description));

                WriteExtendedData(120, map2, writer);
            }
        }

        public override int GetHandle(object item, Dictionary<object, int> handles)
        {
            return handles[item];
        }

        protected override void WriteHeaderData(object item, Dictionary<object, int> handles, BitWriter writer)
        {
            // The header is written only when FeatureFlags.xn(264) returns true; otherwise it
            // stays empty.
            if (!FeatureFlags.xn(264)) return;
            var layer = (DwgLayer)item;
            writer.WriteBitLong(0);

            if ((int)writer.Version > 6)
                writer.WriteBit(1);

            writer.WriteTextString(layer.Name);
            writer.WriteBit(1);
            writer.WriteBitShort(0);
            writer.WriteBit(0);
            
            short flags = 0;
            if (layer.Visible == false)
                flags |= 0x0002;
            if (layer.Enable == false)
                flags |= 0x0008;
            if (layer.Plottable == true)
                flags |= 0x0010;

            // LineWeight
            flags += (short)(BlockSelector.ToLineweightIndex(layer.Lineweight) << 5);
            
            // The lineweight index is shifted 5 bits up, above the state bits 0x02, 0x08 and 0x10,
            // so the two do not overlap. For example, a hidden layer with index 3 gives 2 + (3 <<
            // 5) = 98.
            writer.WriteBitShort(flags);

            writer.WriteEntityColor(layer.Color);
        }

        protected override void WriteTrailerData(
            object                      item,
            Dictionary<object, int>     handles,
            BitWriter                   writer)
        {
            var layer = (DwgLayer)item;
            
            writer.WriteHandle(4, 2);
            if ((int)writer.Version < 7)
                writer.WriteHandle(3, 0);
            writer.WriteHandle(5, 0);
            writer.WriteHandle(5, 15);
            // The layer's linetype must have an entry in handles, or the Dictionary indexer throws
            // KeyNotFoundException.
            writer.WriteHandle(5, handles[layer.Linetype]);
        }

        #endregion // Overrides

        #region CTor

        public LayerWriter()
        {
            WarmupHelper.Warmup();
        }
 
        static LayerWriter()
        {
            WarmupHelper.Warmup();
            Instance = new LayerWriter();
        }

        #endregion // CTor
    }
}
