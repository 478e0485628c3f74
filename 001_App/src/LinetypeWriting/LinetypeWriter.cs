using App.Startup;
using BitStreams;
using cl;
using ObjectCodecs;
using Elvora.Cad.Foundation;
using Elvora.Dwg;

namespace LinetypeWriting
{
    internal class LinetypeWriter : DwgObjectWriter
    {
        public static readonly LinetypeWriter Instance;

        #region Overrides

        /// <inheritdoc />
        protected override void WriteHeaderData(object a, System.Collections.Generic.Dictionary<object, int> handles, BitWriter b)
        {
            if (FeatureFlags.xn(280)) return;
            var linetype = (DwgLinetype)a;
            b.WriteBitLong(0);

            if ((int)b.Version > 6)
                b.WriteBit(1);

            b.WriteTextString(linetype.Name);
            b.WriteBit(1);
            b.WriteBitShort(0);
            b.WriteBit(0);
            b.WriteTextString(linetype.Description);
            // A linetype with no pattern writes a length of 0 and a dash count of 0.
            b.WriteBitDouble(linetype.LinetypePattern != null ? linetype.LinetypePattern.TotalPatternLength : 0.0);
            b.WriteRawByte(65); // Alignment = 'A', always 65

            var textString = new System.Text.StringBuilder();
            if (linetype.LinetypePattern != null)
            {
                // The count is cast to a byte, so it has to stay at 255 or fewer.
                b.WriteRawByte((byte)linetype.LinetypePattern.Count);
                for (var n = 0; n < linetype.LinetypePattern.Count; n++)
                {
                    var patternItem = linetype.LinetypePattern[n];
                    b.WriteBitDouble(patternItem.DashDotLength);

                    var bits = 0;
                    if (patternItem.IsAbsoluteRotation)
                        bits |= 1;

                    if (patternItem.IsShape) // ss
                    {
                        bits |= 4;
                        b.WriteBitShort((short)patternItem.ShapeNumber);
                    }
                    else if (patternItem.IsTextString) // txt
                    {
                        bits |= 2;
                        // Each text dash stores its offset into a shared 256-byte text area,
                        // capped at 255. The area grows by the text plus a NUL terminator and is
                        // cut at 256 characters.
                        var lastLength = textString.Length;
                        if (lastLength >= 256)
                            lastLength = 255;
                        b.WriteBitShort((short)lastLength);

                        textString.Append(patternItem.TextString);
                        textString.Append('\0');
                        if (textString.Length >= 256)
                            textString.Length = 256;
                    }
                    else
                    {
                        b.WriteBitShort(0);
                    }

                    b.WriteRawDouble(patternItem.XOffset);
                    b.WriteRawDouble(patternItem.YOffset);
                    b.WriteBitDouble(patternItem.Scale);
                    b.WriteBitDouble(patternItem.Rotation);
                    b.WriteBitShort((short)bits);
                }
            }
            else
                b.WriteRawByte(0);

            // The area is always exactly 256 bytes, zero padded or cut. Bytes are counted after
            // encoding, so multibyte text can be truncated.
            var tsbytes = b.Encoding.GetBytes(textString.ToString());
            for (var n = 0; n < 256; n++)
            {
                if (n < tsbytes.Length)
                    b.WriteRawByte(tsbytes[n]);
                else
                    b.WriteRawByte(0);
            }
        }

        protected override void WriteTrailerData(object a, System.Collections.Generic.Dictionary<object, int> handles, BitWriter b)
        {
            if (!FeatureFlags.xn(284)) return;
            var linetype = (DwgLinetype)a;
            b.WriteHandle(4, 5);
            if ((int)b.Version < 7)
                b.WriteHandle(3, 0);
            b.WriteHandle(5, 0);
            if (linetype.LinetypePattern != null)
            {
                for (var n = 0; n < linetype.LinetypePattern.Count; n++)
                {
                    var p = linetype.LinetypePattern[n];
                    // Shape and text dashes point to a text style looked up by p.Style; other
                    // dashes write a null handle so there is still one handle per dash.
                    if (p.IsShape || p.IsTextString)
                    {
                        var style = linetype.Drawing.Styles[p.Style];
                        b.WriteHandle(5, handles[style]);
                    }
                    else
                        b.WriteHandle(5, 0);
                }
            }
        }

        public override short Type
        {
            get { return 57; }
        }

        public override int GetHandle(object a, System.Collections.Generic.Dictionary<object, int> handles)
        {
            return handles[a];
        }

        #endregion // Overrides

        #region CTor

        public LinetypeWriter()
        {
            WarmupHelper.Warmup();
        }

        static LinetypeWriter()
        {
            WarmupHelper.Warmup();
            Instance = new LinetypeWriter();
        }

        #endregion // CTor
    }
}
