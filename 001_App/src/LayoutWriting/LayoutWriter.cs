/*
 * Serializes a DwgLayout. The header holds plot settings, margins, paper size, the layout name and
 * index, and a run of fixed view values. The trailer holds handles to the layout, its paper space,
 * an active viewport and each viewport. The checks Version > 6 and Version < 7 split between them
 * every version exactly once. The header's viewport count and the trailer's viewport handles use
 * the same DwgViewport filter over PaperSpace, so they stay consistent.
 */
using System.Collections.Generic;
using App.Startup;
using BitStreams;
using cl;
using ObjectCodecs;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using Elvora.Dwg.Entities;

namespace LayoutWriting
{
    internal class LayoutWriter : DwgObjectWriter
    {
        public static readonly LayoutWriter Instance;

        #region Overrides

        public override short Type
        {
            get { return 508; }
        }

        protected override void WriteHeaderData(object item, Dictionary<object, int> handles, BitWriter writer)
        {
            // The header is skipped when FeatureFlags.xn(268) returns true.
            if (FeatureFlags.xn(268)) return;
            var layout = (DwgLayout)item;
            writer.WriteBitLong(1);

            if ((int)writer.Version > 6)
                writer.WriteBit(1);

            writer.WriteTextString(string.Empty);  // Page setup.
            writer.WriteTextString(layout.PrinterName);

            // A model layout adds 1024 to the fixed value, giving 5808.
            var flags = 4784;

            if (layout.IsModel == true)
                flags += 1024;

            writer.WriteBitShort((short)flags);

            // The order is left, bottom, right and top margins, then paper width and height.
            writer.WriteBitDouble(layout.LeftMargin);
            writer.WriteBitDouble(layout.BottomMargin);
            writer.WriteBitDouble(layout.RightMargin);
            writer.WriteBitDouble(layout.TopMargin);
            writer.WriteBitDouble(layout.PaperWidth);
            writer.WriteBitDouble(layout.PaperHeight);
            writer.WriteTextString(string.Empty); // PaperSize
            writer.WritePoint2D(Vector2D.Empty);
            writer.WriteBitShort(2);
            writer.WriteBitShort(0);
            writer.WriteBitShort(5);
            writer.WritePoint2D(Vector2D.Empty);
            writer.WritePoint2D(Vector2D.Empty);

            if ((int)writer.Version < 7)
            {
                writer.WriteAsciiString(string.Empty);
            }

            writer.WriteBitDouble(1.0);
            writer.WriteBitDouble(1.0);
            writer.WriteTextString(string.Empty);
            writer.WriteBitShort(0);
            writer.WriteBitDouble(1.0);
            // The origin is negated, so (10, 5) is stored as (-10, -5).
            writer.WritePoint2D(-layout.PaperImageOrigin); // Paper image origin 

            if ((int)writer.Version > 6)
            {
                writer.WriteBitShort(0);
                writer.WriteBitShort(0);
                writer.WriteBitShort(0);
            }

            writer.WriteTextString(layout.Name);
            writer.WriteBitShort((short)layout.Index);
            writer.WriteBitShort(1);

            writer.WritePoint3D(Vector3D.Empty);
            writer.WriteRawPoint2D(Vector2D.Empty);
            writer.WriteRawPoint2D(Vector2D.One);
            writer.WritePoint3D(Vector3D.Empty);
            writer.WritePoint3D(Vector3D.UnitX);
            writer.WritePoint3D(Vector3D.UnitY);
            writer.WriteBitDouble(0.0);
            writer.WriteBitShort(0);
            writer.WritePoint3D(Vector3D.Empty);
            writer.WritePoint3D(Vector3D.One);

            if ((int)writer.Version > 6)
            {
                var viewportList = new List<DwgViewport>();
                // Only DwgViewport items are counted, so other paper space entities do not change
                // the count.
                for (var n = 0; n < layout.PaperSpace.Count; n++)
                {
                    if (layout.PaperSpace[n] is DwgViewport)
                        viewportList.Add((DwgViewport) layout.PaperSpace[n]);
                }

                writer.WriteBitLong(viewportList.Count); // Viewport count.
            }
        }

        protected override void WriteTrailerData(
            object                      item,
            Dictionary<object, int>     handles,
            BitWriter                   writer)
        {
            // The trailer is written only when FeatureFlags.xn(272) returns true.
            if (!FeatureFlags.xn(272)) return;
            var layout = (DwgLayout)item;
            writer.WriteHandleReference(4, handles[layout], 0x1a);
            writer.WriteHandle(4, 0x1a);
            if ((int)writer.Version < 7)
                writer.WriteHandle(3, 0);

            if ((int)writer.Version > 6)
                writer.WriteHandle(5, 0);
                
            // The paper space must have an entry in handles, or the indexer throws.
            writer.WriteHandle(4, handles[layout.PaperSpace]);

            // A model layout writes the fixed handle 116. Any other layout writes the first paper
            // space item's handle only if that item is a viewport, otherwise 0, even when later
            // items are viewports.
            if (layout.IsModel == true)
                writer.WriteHandle(4, 116);
            else
            {
                // Get the first child viewport handle.
                var childViewportHandle=0;
                if (layout.PaperSpace.Count > 0 && layout.PaperSpace[0] is DwgViewport)
                    childViewportHandle = handles[layout.PaperSpace[0]];

                writer.WriteHandle(4, childViewportHandle);
            }

            writer.WriteHandle(5, 0);
            writer.WriteHandle(5, 0);

            if ((int)writer.Version > 6)
            {
                // Writes one handle per viewport, in the same order as the count in the header.
                for (var n = 0; n < layout.PaperSpace.Count; n++)
                {
                    if (layout.PaperSpace[n] is DwgViewport)
                        writer.WriteHandle(4, handles[layout.PaperSpace[n]]);
                }
            }
        }

        public override int GetHandle(object item, Dictionary<object, int> handles)
        {
            return handles[item];
        }

        #endregion // Overrides

        #region CTor

        public LayoutWriter()
        {
            WarmupHelper.Warmup();
        }

        static LayoutWriter()
        {
            WarmupHelper.Warmup();
            Instance = new LayoutWriter();
        }

        #endregion // CTor
    }
}
