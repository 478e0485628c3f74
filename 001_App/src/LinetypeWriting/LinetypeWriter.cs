/*
 * Serializes one DwgLinetype. The header holds the name, the description, the total pattern
 * length, one entry per pattern element and a fixed 256-byte text area. Text elements store their
 * strings in that area and record only an offset into it. Header and trailer both walk
 * LinetypePattern in order, so each trailer style handle lines up with a header element.
 */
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
        protected override void WriteHeaderData(object item, System.Collections.Generic.Dictionary<object, int> handles, BitWriter writer)
        {
            // The header is skipped when FeatureFlags.xn(280) returns true.
            if (FeatureFlags.xn(280)) return;
            var linetype = (DwgLinetype)item;
            writer.WriteBitLong(0);

            if ((int)writer.Version > 6)
                writer.WriteBit(1);

            writer.WriteTextString(linetype.Name);
            writer.WriteBit(1);
            writer.WriteBitShort(0);
            writer.WriteBit(0);
            writer.WriteTextString(linetype.Description);
            writer.WriteBitDouble(linetype.LinetypePattern != null ? linetype.LinetypePattern.TotalPatternLength : 0.0);
            writer.WriteRawByte(65); // Alignment = 'A', always 65

            var textString = new System.Text.StringBuilder();
            if (linetype.LinetypePattern != null)
            {
                writer.WriteRawByte((byte)linetype.LinetypePattern.Count);
                for (var n = 0; n < linetype.LinetypePattern.Count; n++)
                {
                    var patternItem = linetype.LinetypePattern[n];
                    writer.WriteBitDouble(patternItem.DashDotLength);

                    // Bit 1 marks absolute rotation, bit 4 a shape and bit 2 a text element. A
                    // shape writes its number in the slot where a text element writes its offset.
                    var bits = 0;
                    if (patternItem.IsAbsoluteRotation)
                        bits |= 1;

                    if (patternItem.IsShape) // ss
                    {
                        bits |= 4;
                        writer.WriteBitShort((short)patternItem.ShapeNumber);
                    }
                    else if (patternItem.IsTextString) // txt
                    {
                        bits |= 2;
                        // The offset is clamped at 255. For example, with texts "GAS" then "HW",
                        // the first gets 0 and the buffer becomes "GAS\0", so the second gets 4.
                        var lastLength = textString.Length;
                        if (lastLength >= 256)
                            lastLength = 255;
                        writer.WriteBitShort((short)lastLength);

                        textString.Append(patternItem.TextString);
                        textString.Append('\0');
                        // The buffer is cut at 256 characters, so later strings may be lost in
                        // part or in full.
                        if (textString.Length >= 256)
                            textString.Length = 256;
                    }
                    else
                    {
                        writer.WriteBitShort(0);
                    }

                    writer.WriteRawDouble(patternItem.XOffset);
                    writer.WriteRawDouble(patternItem.YOffset);
                    writer.WriteBitDouble(patternItem.Scale);
                    writer.WriteBitDouble(patternItem.Rotation);
                    writer.WriteBitShort((short)bits);
                }
            }
            else
                writer.WriteRawByte(0);

            var tsbytes = writer.Encoding.GetBytes(textString.ToString());
            // Exactly 256 bytes are written: the encoded text, then zero padding, with bytes past
            // 256 dropped. With no pattern, this writes 256 zeros.
            for (var n = 0; n < 256; n++)
            {
                if (n < tsbytes.Length)
                    writer.WriteRawByte(tsbytes[n]);
                else
                    writer.WriteRawByte(0);
            }
        }

        protected override void WriteTrailerData(object item, System.Collections.Generic.Dictionary<object, int> handles, BitWriter writer)
        {
            // The trailer is written only when FeatureFlags.xn(284) returns true.
            if (!FeatureFlags.xn(284)) return;
            var linetype = (DwgLinetype)item;
            // Owner handle 5 matches LinetypesWriter.GetHandle.
            writer.WriteHandle(4, 5);
            if ((int)writer.Version < 7)
                writer.WriteHandle(3, 0);
            writer.WriteHandle(5, 0);
            if (linetype.LinetypePattern != null)
            {
                for (var n = 0; n < linetype.LinetypePattern.Count; n++)
                {
                    var p = linetype.LinetypePattern[n];
                    if (p.IsShape || p.IsTextString)
                    {
                        // p.Style indexes the drawing's Styles, and that style needs an entry in
                        // handles. Plain dashes write 0 instead.
                        var style = linetype.Drawing.Styles[p.Style];
                        writer.WriteHandle(5, handles[style]);
                    }
                    else
                        writer.WriteHandle(5, 0);
                }
            }
        }

        public override short Type
        {
            get { return 57; }
        }

        public override int GetHandle(object item, System.Collections.Generic.Dictionary<object, int> handles)
        {
            return handles[item];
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
