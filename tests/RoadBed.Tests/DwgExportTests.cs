using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Acax.Export.Dwg;
using Elvora.Cad.Foundation;
using Elvora.Dwg;
using Elvora.Dwg.Entities;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace RoadBed.Tests
{

public class DwgExportTests
{
    static readonly Assembly Dwg = typeof(Dwt2004ExportProvider).Assembly;

    // The writer's own page checksum (DwgFileWriter.PageChecksum) and CRC-16 (w.CompressedBlockWriter).
    static uint PageChecksum(uint seed, byte[] b, int off, int len) => (uint)Dwg.GetType("DwgWriter.DwgFileWriter")
        .GetMethod("PageChecksum", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { seed, b, off, len });
    static ushort Crc16(byte[] b, int off, int len)
    {
        Type t = Dwg.GetType("w.CompressedBlockWriter"); object c = Activator.CreateInstance(t, true);
        t.GetMethod("Reset").Invoke(c, new object[] { 0xC0C1 }); t.GetMethod("AddRange").Invoke(c, new object[] { b, off, len });
        return (ushort)t.GetMethod("GetCrc").Invoke(c, null);
    }

    // R2004 LZ77, as LzCompressor writes it.
    static byte[] Unpack(byte[] s, int i, int n)
    {
        var d = new List<byte>(); int end = i + n;
        int Long() { int v = 0, c = s[i++]; if (c == 0) { v = 255; while ((c = s[i++]) == 0) v += 255; } return v + c; }
        int Lit() { int c = s[i]; if (c >= 0x10) return 0; i++; return c == 0 ? 18 + Long() : c + 3; }
        void Copy(int k) { while (k-- > 0) d.Add(s[i++]); }
        Copy(Lit());
        while (i < end)
        {
            int op = s[i++], len, off, lit;
            if (op == 0x11) break;
            if (op >= 0x40) { len = (op >> 4) - 1; off = (s[i++] << 2) | ((op & 0x0C) >> 2); lit = op & 3; }
            else
            {
                len = op < 0x20 ? (op == 0x10 ? Long() + 9 : (op & 0x0F) + 2) : (op == 0x20 ? Long() + 0x21 : op - 0x1E);
                int b1 = s[i++], b2 = s[i++]; off = ((b1 >> 2) | (b2 << 6)) + (op < 0x20 ? 0x3FFF : 0); lit = b1 & 3;
            }
            int from = d.Count - off - 1; for (int k = 0; k < len; k++) d.Add(d[from + k]);
            Copy(lit == 0 ? Lit() : lit);
        }
        return d.ToArray();
    }

    static byte[] SystemPage(byte[] f, int at)
    {
        byte[] h = f.Skip(at).Take(20).ToArray(); Array.Clear(h, 16, 4);
        int packed = BitConverter.ToInt32(f, at + 8);
        Assert.Equal(BitConverter.ToUInt32(f, at + 16), PageChecksum(PageChecksum(0, h, 0, 20), f, at + 20, packed));
        return Unpack(f, at + 20, packed);
    }

    [Fact]
    public void Dwt2004_PageSectionAndObjectMapsAgree()
    {
        var drawing = new Drawing();
        DwgBlock mark = drawing.Blocks.Add(new DwgBlock("Mark"));
        mark.Add(new DwgCircle { Radius = 1 });
        DwgBlock ms = drawing.Blocks.ModelSpace;
        ms.Add(new DwgLine(Vector3D.Empty, new Vector3D(10, 5, 0)) { Layer = drawing.Layers.Add(new DwgLayer("Axes")) });
        ms.Add(new DwgCircle { Center = new Vector3D(5, 5, 0), Radius = 2 });
        ms.Add(new DwgText { Content = "Road bed", Position = new Vector3D(0, 8, 0) });
        ms.Add(new DwgInsert(mark) { Position = new Vector3D(10, 5, 0) });
        var stream = new MemoryStream();
        new Dwt2004ExportProvider().SaveToStream(stream, drawing, null);
        byte[] f = stream.ToArray();

        // Page map (its offset is in the file header, unmasked by the writer's padding table): walk the pages.
        byte[] pad = (byte[])Dwg.GetType("DwgWriter.DwgFileWriter").GetField("paddingBytes", BindingFlags.Instance | BindingFlags.NonPublic)
            .GetValue(Activator.CreateInstance(Dwg.GetType("DwgWriter.DwgFileWriter"), true));
        byte[] hdr = Enumerable.Range(0, 108).Select(k => (byte)(f[0x80 + k] ^ pad[k])).ToArray();
        byte[] pm = SystemPage(f, (int)BitConverter.ToUInt64(hdr, 84) + 256);
        var pages = new Dictionary<int, int>(); int at = 0x100;
        for (int k = 0; k < pm.Length; k += 8) { pages[BitConverter.ToInt32(pm, k)] = at; at += BitConverter.ToInt32(pm, k + 4); }

        // Section map: each page's masked header, checksums and offset; sections rebuilt.
        byte[] sm = SystemPage(f, pages.Values.First(o => BitConverter.ToInt32(f, o) == 0x4163003B));
        var sections = new List<byte[]>(); int p = 20;
        for (int s = 0; s < BitConverter.ToInt32(sm, 0); s++)
        {
            int pageCount = BitConverter.ToInt32(sm, p + 8), pageSize = BitConverter.ToInt32(sm, p + 12);
            bool packed = BitConverter.ToInt32(sm, p + 20) == 2; p += 96;
            byte[] data = new byte[Math.Max((long)BitConverter.ToUInt64(sm, p - 96), pageCount * pageSize)];
            for (int k = 0; k < pageCount; k++, p += 16)
            {
                int o = pages[BitConverter.ToInt32(sm, p)], size = BitConverter.ToInt32(sm, p + 4), off = (int)BitConverter.ToUInt64(sm, p + 8);
                byte[] h = Enumerable.Range(0, 8).SelectMany(w => BitConverter.GetBytes(BitConverter.ToInt32(f, o + 4 * w) ^ 0x4164536B ^ o)).ToArray();
                Assert.Equal(0x4163043B, BitConverter.ToInt32(h, 0));
                Assert.Equal((ulong)off, BitConverter.ToUInt64(h, 16));
                uint dataSum = PageChecksum(0, f, o + 32, size);
                Assert.Equal(dataSum, BitConverter.ToUInt32(h, 28));
                uint headerSum = BitConverter.ToUInt32(h, 24); Array.Clear(h, 24, 4);
                Assert.Equal(headerSum, PageChecksum(dataSum, h, 0, 32));
                byte[] plain = packed ? Unpack(f, o + 32, size) : f.Skip(o + 32).Take(size).ToArray();
                Array.Copy(plain, 0, data, off, Math.Min(plain.Length, data.Length - off));
            }
            sections.Add(data);
        }

        // Object map (section 9) into the objects (section 6): chunk CRCs, object CRCs, handles; count types.
        byte[] map = sections[9], obj = sections[6];
        var types = new List<int>(); int q = 0;
        for (int size; (size = (map[q] << 8) | map[q + 1]) > 2; q += size + 2)
        {
            Assert.Equal((map[q + size] << 8) | map[q + size + 1], Crc16(map, q, size));
            for (int r = q + 2, handle = 0, offset = 0; r < q + size;)
            {
                int Mc(bool signed) { int v = 0, sh = 0; for (; ; sh += 7) { byte c = map[r++]; if ((c & 0x80) != 0) { v |= (c & 0x7F) << sh; continue; } return signed ? ((c & 0x40) != 0 ? -(v | (c & 0x3F) << sh) : v | (c & 0x3F) << sh) : v | c << sh; } }
                handle += Mc(false); offset += Mc(true);
                int len = obj[offset] | (obj[offset + 1] << 8); // objects here are < 32 KB: one-word modular short
                Assert.Equal(BitConverter.ToUInt16(obj, offset + 2 + len), Crc16(obj, offset, 2 + len));
                int b = (offset + 2) * 8; int Bits(int n) { int v = 0; while (n-- > 0) { v = (v << 1) | ((obj[b >> 3] >> (7 - (b & 7))) & 1); b++; } return v; }
                int code = Bits(2), type = code == 0 ? Bits(8) | Bits(8) << 8 : code == 1 ? Bits(8) : code == 2 ? 0 : 256;
                Bits(32); int hc = Bits(8), own = 0; for (int k = 0; k < (hc & 15); k++) own = (own << 8) | Bits(8);
                Assert.Equal(handle, own);
                types.Add(type);
            }
        }
        // One object per entity (line 19, circle 18 twice, text 1, insert 7) and per table entry.
        Assert.Equal(1, types.Count(t => t == 19));
        Assert.Equal(2, types.Count(t => t == 18));
        Assert.Equal(1, types.Count(t => t == 1));
        Assert.Equal(1, types.Count(t => t == 7));
        Assert.Equal(drawing.Layers.Count, types.Count(t => t == 51));
        Assert.Equal(drawing.Linetypes.Count, types.Count(t => t == 57));
        Assert.Equal(drawing.Styles.Count, types.Count(t => t == 53));
        Assert.Equal(drawing.Blocks.Count, types.Count(t => t == 49));
        Assert.Equal(drawing.Layouts.Count, types.Count(t => t == 508));
    }

    [Fact]
    public void DwgZip_HoldsDrawingFontAndImage()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string font = Path.Combine(dir, "road.ttf"), image = Path.Combine(dir, "photo.png");
        File.WriteAllBytes(font, new byte[] { 1 });
        File.WriteAllBytes(image, new byte[] { 2 });
        var drawing = new Drawing();
        drawing.Styles.Add(new DwgStyle("Road") { FileName = font });
        DwgImageDefinition photo = drawing.ImageDefinitions.Add(new DwgImageDefinition(image, 10, 10));
        drawing.Blocks.ModelSpace.Add(new DwgImage { ImageDefinitions = photo, Width = 1, Height = 1 });
        string zip = Path.Combine(dir, "out.dwgz");
        using (var stream = new FileStream(zip, FileMode.Create, FileAccess.ReadWrite))
            new DwgZipExportProvider().SaveToStream(stream, drawing, null);
        using (var file = new ZipFile(zip))
            Assert.Equal(new[] { "out.dwg", "photo.png", "road.ttf" }, file.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n).ToArray());
    }

    [Fact]
    public void DwgZip_WritesToMemoryStream()
    {
        var drawing = new Drawing();
        drawing.Blocks.ModelSpace.Add(new DwgLine(Vector3D.Empty, new Vector3D(10, 5, 0)));
        var stream = new MemoryStream();
        new DwgZipExportProvider().SaveToStream(stream, drawing, null);
        using (var file = new ZipFile(new MemoryStream(stream.ToArray())))
            Assert.Equal(new[] { "drawing.dwg" }, file.Cast<ZipEntry>().Select(e => e.Name).ToArray());
    }

    [Fact]
    public void Dwt2004_WritesDimensionWithAlternateRounding()
    {
        var drawing = new Drawing();
        var dim = new DwgDimensionAligned { BasePoint2 = new Vector2D(10, 0), UpperPoint1 = new Vector2D(0, 5), UpperPoint2 = new Vector2D(10, 5) };
        dim["DIMALTRND"] = 0.5f;
        drawing.Blocks.ModelSpace.Add(dim);
        var stream = new MemoryStream();
        new Dwt2004ExportProvider().SaveToStream(stream, drawing, null);
        Assert.True(stream.Length > 0);
    }

    [Fact]
    public void Dwt2004_WritesMultilineWithRepeatedVertex()
    {
        var drawing = new Drawing();
        var style = new DwgMLineStyle("Road");
        style.Add(new DwgMLineStyleElement { Offset = 0.5, Linetype = drawing.Linetypes.ByLayer });
        style.Add(new DwgMLineStyleElement { Offset = -0.5, Linetype = drawing.Linetypes.ByLayer });
        var mline = new DwgMLine { Style = style };
        foreach (var v in new[] { new Vector3D(0, 0, 0), new Vector3D(10, 0, 0), new Vector3D(10, 0, 0), new Vector3D(10, 10, 0) })
            mline.Add(v);
        drawing.Blocks.ModelSpace.Add(mline);
        var stream = new MemoryStream();
        new Dwt2004ExportProvider().SaveToStream(stream, drawing, null);
        Assert.True(stream.Length > 0);
    }

    [Fact]
    public void TextStyle_ShapeFlagGoesToShapeFileBit()
    {
        Type bitWriter = Dwg.GetType("BitStreams.BitWriter");
        object w = Activator.CreateInstance(bitWriter, Enum.ToObject(Dwg.GetType("at.AcadVersion"), 7), System.Text.Encoding.ASCII, (short)30);
        object codec = Dwg.GetType("TextStyleCodecs.TextStyleCodec").GetField("Instance").GetValue(null);
        codec.GetType().GetMethod("WriteHeaderData", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(codec, new object[] { new DwgStyle("Shapes") { IsShape = true }, new Dictionary<object, int>(), w });
        byte[] b = (byte[])bitWriter.GetMethod("ToByteArray").Invoke(w, null);
        // BL 0, bit, empty name (BS 0), 64-flag, BS 0, xdep: bits 0..8; then vertical (9) and shape file (10).
        int Bit(int k) => (b[k >> 3] >> (7 - (k & 7))) & 1;
        Assert.Equal(new[] { 0, 1 }, new[] { Bit(9), Bit(10) });
    }
}
}
