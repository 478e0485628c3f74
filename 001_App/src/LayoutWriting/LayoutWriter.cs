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

        /// <summary>
        /// Most page-setup fields take fixed defaults; only margins, paper size, printer, name, tab
        /// index and paper image origin come from the layout.
        /// </summary>
        protected override void WriteHeaderData(object a, Dictionary<object, int> handles, BitWriter b)
        {
            if (FeatureFlags.xn(268)) return;
            var layout = (DwgLayout)a;
            b.WriteBitLong(1);

            if ((int)b.Version > 6)
                b.WriteBit(1);

            b.WriteTextString(string.Empty);  // Page setup.
            b.WriteTextString(layout.PrinterName);

            // Fixed base plot-settings flags; model layouts add 1024.
            var flags = 4784;

            if (layout.IsModel == true)
                flags += 1024;

            b.WriteBitShort((short)flags);

            b.WriteBitDouble(layout.LeftMargin);
            b.WriteBitDouble(layout.BottomMargin);
            b.WriteBitDouble(layout.RightMargin);
            b.WriteBitDouble(layout.TopMargin);
            b.WriteBitDouble(layout.PaperWidth);
            b.WriteBitDouble(layout.PaperHeight);
            b.WriteTextString(string.Empty); // PaperSize
            b.WritePoint2D(Vector2D.Empty);
            b.WriteBitShort(2);
            b.WriteBitShort(0);
            b.WriteBitShort(5);
            b.WritePoint2D(Vector2D.Empty);
            b.WritePoint2D(Vector2D.Empty);

            if ((int)b.Version < 7)
            {
                b.WriteAsciiString(string.Empty);
            }

            b.WriteBitDouble(1.0);
            b.WriteBitDouble(1.0);
            b.WriteTextString(string.Empty);
            b.WriteBitShort(0);
            b.WriteBitDouble(1.0);
            // The origin is written negated.
            b.WritePoint2D(-layout.PaperImageOrigin); // Paper image origin 

            if ((int)b.Version > 6)
            {
                b.WriteBitShort(0);
                b.WriteBitShort(0);
                b.WriteBitShort(0);
            }

            b.WriteTextString(layout.Name);
            b.WriteBitShort((short)layout.Index);
            b.WriteBitShort(1);

            b.WritePoint3D(Vector3D.Empty);
            b.WriteRawPoint2D(Vector2D.Empty);
            b.WriteRawPoint2D(Vector2D.One);
            b.WritePoint3D(Vector3D.Empty);
            b.WritePoint3D(Vector3D.UnitX);
            b.WritePoint3D(Vector3D.UnitY);
            b.WriteBitDouble(0.0);
            b.WriteBitShort(0);
            b.WritePoint3D(Vector3D.Empty);
            b.WritePoint3D(Vector3D.One);

            if ((int)b.Version > 6)
            {
                // Only viewports in paper space are counted. The trailer writes one handle per
                // viewport in the same order, so both must use the same filter.
                var viewportList = new List<DwgViewport>();
                for (var n = 0; n < layout.PaperSpace.Count; n++)
                {
                    if (layout.PaperSpace[n] is DwgViewport)
                        viewportList.Add((DwgViewport) layout.PaperSpace[n]);
                }

                b.WriteBitLong(viewportList.Count); // Viewport count.
            }
        }

        protected override void WriteTrailerData(
            object                      a,
            Dictionary<object, int>     handles,
            BitWriter                   b)
        {
            if (!FeatureFlags.xn(272)) return;
            var layout = (DwgLayout)a;
            // 0x1a is a fixed handle used both as the reference offset and as the owner handle.
            b.WriteHandleReference(4, handles[layout], 0x1a);
            b.WriteHandle(4, 0x1a);
            if ((int)b.Version < 7)
                b.WriteHandle(3, 0);

            if ((int)b.Version > 6)
                b.WriteHandle(5, 0);
                
            b.WriteHandle(4, handles[layout.PaperSpace]);

            // The model layout points to fixed handle 116. A paper layout points to its first
            // entity only when that entity is a viewport, otherwise to 0.
            if (layout.IsModel == true)
                b.WriteHandle(4, 116);
            else
            {
                // Get the first child viewport handle.
                var childViewportHandle=0;
                if (layout.PaperSpace.Count > 0 && layout.PaperSpace[0] is DwgViewport)
                    childViewportHandle = handles[layout.PaperSpace[0]];

                b.WriteHandle(4, childViewportHandle);
            }

            b.WriteHandle(5, 0);
            b.WriteHandle(5, 0);

            if ((int)b.Version > 6)
            {
                for (var n = 0; n < layout.PaperSpace.Count; n++)
                {
                    if (layout.PaperSpace[n] is DwgViewport)
                        b.WriteHandle(4, handles[layout.PaperSpace[n]]);
                }
            }
        }

        public override int GetHandle(object a, Dictionary<object, int> handles)
        {
            return handles[a];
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
