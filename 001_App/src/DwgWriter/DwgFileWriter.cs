/*
 * Turns a Drawing into a paged binary drawing file. The first 256 bytes are reserved for a file
 * header. Thirteen sections are then each built in one shared MemoryStream and cut into
 * 32-byte-aligned pages, compressed or raw, each with a 32-byte page header that is masked by its
 * file position and carries chained checksums. Every page and map is appended to records, and its
 * 1-based position there becomes its page number. After the sections come a section map (section
 * descriptors with their page numbers) and a page map (number and size of each record), both
 * written as compressed system pages. Last, a CRC-protected header block that points at those maps
 * is masked with paddingBytes, appended at the end and copied into the reserved first 256 bytes.
 * Per-write state lives in instance fields, so one instance must not write two drawings at the
 * same time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Elvora;
using Elvora.Dwg;
using Elvora.Dwg.Entities;
using Elvora.Dwg.Fields;
using Elvora.FoundationClasses;
using Elvora.FoundationClasses.Undo;
using Elvora.Stg;
using System.IO;
using System.Text;
using App.Compression;
using BitStreams;
using at;
using ca;
using cl;
using w;
using x;

namespace DwgWriter
{
    internal partial class DwgFileWriter
    {
        /// <summary>
        /// 256 fixed pseudo-random bytes built once in the constructor and not changed afterwards.
        /// They fill the gaps for 32-byte alignment, follow compressed pages and the section map,
        /// form the last 20 bytes of the file header and act as the XOR key in
        /// BuildEncryptedHeader. Changing how they are generated therefore changes the bytes
        /// written in all of those places.
        /// </summary>
        private byte[] paddingBytes;
        /// <summary>
        /// Every page and map written during one WriteDrawing call, in file order. Each entry's
        /// index is set to Count + 1 just before it is added, so index always equals list position
        /// plus one. WritePageMap turns this list into the page map, and a null entry holds an
        /// index slot that is left out of that map.
        /// </summary>
        private List<DwgFileWriter.DwgRecord> records;
        /// <summary>
        /// Set by BlockSelector.GetCodePage at the start of WriteDrawing. It is read by
        /// WriteAnsiString, BuildEncryptedHeader and every BitWriter created here, so no section
        /// writer may run before that call.
        /// </summary>
        private Encoding encoding;
        /// <summary>
        /// Stored both in the file header, as a little-endian short at byte 19, and in each
        /// BitWriter.
        /// </summary>
        private short codePage;

        /// <summary>
        /// Allocates the record list and fills paddingBytes. Because the generator always starts
        /// from seed 1, every instance produces identical filler bytes.
        /// </summary>
        public DwgFileWriter()
        {
            this.records = new List<DwgFileWriter.DwgRecord>();
            this.paddingBytes = new byte[256];
            int length = this.paddingBytes.Length;
            int seed = 1;
            for (int index = 0; index < length; ++index)
            {
                // Linear congruential step in int arithmetic, which wraps silently in the default
                // unchecked context. Each byte is bits 16 to 23 of the new seed. For example, the
                // first step gives 1 * 214013 + 2531011 = 2745024, and 2745024 >> 16 = 41, so
                // paddingBytes[0] is 41.
                seed = seed * 214013 + 2531011;
                this.paddingBytes[index] = (byte)(seed >> 16);
            }
        }

        /// <summary>
        /// FileMode.Create truncates any existing file, which meets WriteDrawing's empty-stream
        /// check. ReadWrite access on a seekable FileStream is needed because WriteFileHeader moves
        /// back to position 0 after the rest is written. If writing throws, the using block still
        /// disposes the stream and leaves a partly written file.
        /// </summary>
        public void SaveToFile(Drawing drawing, string fileName)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                this.WriteDrawing((Stream)fileStream, drawing);
                fileStream.FlushFile();
            }
        }

        public void WriteDrawing(Stream stream, Drawing drawing)
        {
            // Every offset stored in pages and in the header is an absolute stream position, and
            // bytes 0 to 255 are reserved for the header. The stream must therefore start empty
            // and support Length, Position and seeking.
            if (stream.Length != 0L)
                throw new ArgumentOutOfRangeException(FeatureFlags.xo(4494));
            // The transaction begun here is rolled back in the finally block on success and
            // failure alike. Whatever happens to the drawing while it is written is therefore
            // undone before the method returns.
            UpdateLoop.BeginTransaction((ITransactable)drawing);
            try
            {
                // Reset here so that a second call on the same instance numbers its pages from 1
                // again.
                this.records = new List<DwgFileWriter.DwgRecord>();
                Dictionary<object, int> handles = new Dictionary<object, int>();
                Dictionary<DwgDimension, DwgBlock> dimensionBlocks = new Dictionary<DwgDimension, DwgBlock>();
                Dictionary<DwgObject, KeyValuePair<int, DwgField>> fields = new Dictionary<DwgObject, KeyValuePair<int, DwgField>>();
                // handleSeed starts at 512 and is passed to AssignHandles by reference. The value
                // it holds afterwards goes on to WriteAuxHeader and WriteObjects.
                int handleSeed = 512;
                BlockSelector.AssignHandles(drawing, handles, ref handleSeed, dimensionBlocks, fields);
                DwgBlock modelSpace;
                DwgBlock active;
                BlockSelector.GetSpaceBlocks(drawing, out modelSpace, out active);
                this.codePage = BlockSelector.GetCodePage(out this.encoding);
                // Zero placeholder for the file header, which WriteFileHeader overwrites last. It
                // also makes the first page start at offset 256, which is why several header
                // fields subtract 256.
                for (int index = 0; index < 256; ++index)
                    stream.WriteByte(0);
                // Shared by every section writer: each one clears it with SetLength(0), fills it
                // and passes it to WriteSection. Sections must therefore be produced strictly one
                // after another.
                MemoryStream memoryStream = new MemoryStream(32768);
                // Filled with key/value pairs by BlockSelector.WriteObjects inside
                // WriteHeaderVariables. WriteHandles then sorts and encodes it, so WriteHandles
                // must run after WriteHeaderVariables.
                List<KeyValuePair<int, int>> map = new List<KeyValuePair<int, int>>(handles.Count + 256);
                List<DwgFileWriter.DwgSection> sections = new List<DwgFileWriter.DwgSection>(13);
                // The unnamed first section is paged from the still-empty buffer. It gets a
                // descriptor in the section map but no pages.
                sections.Add(new DwgFileWriter.DwgSection());
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4534)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4570)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4598)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4626)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4662)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4696)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4732)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4770)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4800)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4828)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4856)));
                sections.Add(new DwgFileWriter.DwgSection(FeatureFlags.xo(4888)));
                // Orders count down from 12 for sections[1] to 1 for sections[12], while
                // sections[0] keeps 0. The order value is written into each page header and each
                // section map descriptor.
                for (int index = 1; index < sections.Count; ++index)
                    sections[index].SetOrder(sections.Count - index);
                // With empty data, WriteSection records total size 0 and type 2 and writes no page
                // at all.
                this.WriteSection(sections[0], memoryStream, true, stream);
                // This call order fixes page numbers and file positions, because each page takes
                // the next index from records. It differs from list order: sections[4], with order
                // 9, owns the first data pages in the file.
                this.WriteSummaryInfo(memoryStream, stream, drawing, sections[4]);
                this.WritePreview(memoryStream, stream, drawing, sections[3]);
                this.WriteAppInfo(memoryStream, stream, drawing, sections[2]);
                this.WriteVersionInfo(memoryStream, stream, drawing, sections[1]);
                this.WriteRevisionHistory(memoryStream, stream, drawing, sections[5]);
                // WriteFileHeader later reads the first page of sections 2, 3 and 4. Those three
                // writers must therefore each produce at least one page.
                this.WriteHeaderVariables(memoryStream, stream, drawing, sections[6], map, handles, dimensionBlocks, fields);
                this.WriteObjectFreeSpace(memoryStream, stream, drawing, sections[7], map);
                this.WriteTemplate(memoryStream, stream, drawing, sections[8]);
                this.WriteHandles(memoryStream, stream, drawing, sections[9], map);
                this.WriteClasses(memoryStream, stream, drawing, sections[10]);
                this.WriteAuxHeader(memoryStream, stream, drawing, sections[11], handleSeed);
                this.WriteObjects(memoryStream, stream, drawing, sections[12], handles, handleSeed);
                DwgFileWriter.FileHeader header = new DwgFileWriter.FileHeader();
                // This null entry takes an index without getting an entry in the page map. Worked
                // example: with 20 records before it, Count becomes 21, so maxHandle and
                // tableIndex are 23 and lastHandle is 22. The section map then receives index 22
                // and the page map index 23, which matches those header values.
                this.records.Add((DwgFileWriter.DwgRecord)null);
                header.SetMaxHandle((uint)(this.records.Count + 2));
                header.SetUnused(0U);
                header.SetTableIndex(header.GetMaxHandle());
                header.SetLastHandle(header.GetMaxHandle() - 1U);
                // The section map is written before the page map so that the page map can list the
                // section map's record, and its own.
                this.WriteSectionMap(memoryStream, stream, drawing, sections);
                this.WritePageMap(memoryStream, stream, drawing, header);
                // This is the position just after the page map, which is exactly where
                // WriteFileHeader appends its copy of the header block.
                header.SetEndOffset((ulong)stream.Position);
                this.WriteFileHeader(memoryStream, stream, drawing, header, sections);
            }
            finally
            {
                UpdateLoop.Rollback((ITransactable)drawing);
            }
        }

        /// <summary>
        /// Builds the 108-byte masked header block and appends it at the current end of the file.
        /// It then seeks to 0 and rewrites the reserved area with 128 bytes of plain fields, the
        /// same block again and paddingBytes[236..255]: 128 + 108 + 20 = 256 bytes. It must run
        /// last, because it reads offsets and counts that every other step sets.
        /// </summary>
        private void WriteFileHeader(
          MemoryStream buffer,
          Stream output,
          Drawing drawing,
          DwgFileWriter.FileHeader header,
          List<DwgFileWriter.DwgSection> sections)
        {
            // Neither BinaryWriter here is disposed, so the caller's stream stays open. Its writes
            // and the raw WriteByte calls share one stream position.
            BinaryWriter binaryWriter = new BinaryWriter(output);
            buffer.SetLength(0L);
            this.BuildEncryptedHeader(buffer, header);
            // This copy lands at the end of the file, before the seek back to 0.
            output.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
            output.Position = 0L;
            // Exactly six bytes are copied, so the string from FeatureFlags.xo must encode to at
            // least six ASCII bytes.
            output.Write(Encoding.ASCII.GetBytes(FeatureFlags.xo(4914)), 0, 6);
            output.WriteByte(0);
            output.WriteByte(0);
            output.WriteByte(0);
            output.WriteByte(0);
            output.WriteByte(0);
            output.WriteByte(0);
            output.WriteByte(3);
            // Page offsets are absolute. Adding 32 skips the 32-byte header that WritePageHeader
            // puts before each page's data, so the value points at the first data byte of that
            // section's first page.
            binaryWriter.Write((uint)(sections[3].GetPages()[0].GetOffset() + 32L));
            output.WriteByte(27);
            output.WriteByte(25);
            binaryWriter.Write(this.codePage);
            output.WriteByte(0);
            output.WriteByte(0);
            output.WriteByte(0);
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            binaryWriter.Write((uint)(sections[4].GetPages()[0].GetOffset() + 32L));
            binaryWriter.Write(0U);
            binaryWriter.Write(128);
            binaryWriter.Write((uint)(sections[2].GetPages()[0].GetOffset() + 32L));
            // Position is 48 after the field above, and 80 zero bytes bring it to 128, where the
            // masked block starts.
            for (int index = 0; index < 80; ++index)
                output.WriteByte(0);
            output.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
            // Bytes 236 to 255 of the 256-entry filler complete the reserved area exactly, so the
            // file header ends at offset 256.
            output.Write(this.paddingBytes, 236, 20);
        }

        /// <summary>
        /// Writes 12 identification bytes (11 encoded characters plus a zero), ints 0, 108 and 4,
        /// the FileHeader fields, three fixed ints and a CRC. It then XORs the whole block with
        /// paddingBytes. The block comes to exactly 108 bytes, equal to the second int, so adding a
        /// field means changing that value and WriteFileHeader's layout too.
        /// </summary>
        private void BuildEncryptedHeader(MemoryStream buffer, DwgFileWriter.FileHeader header)
        {
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            byte[] bytes = this.encoding.GetBytes(FeatureFlags.xo(4930));
            // Eleven bytes are copied whatever the encoding, so the string must encode to at least
            // 11 bytes in the selected code page.
            buffer.Write(bytes, 0, 11);
            buffer.WriteByte(0);
            binaryWriter.Write(0);
            binaryWriter.Write(108);
            binaryWriter.Write(4);
            binaryWriter.Write(header.GetHeaderVersion());
            binaryWriter.Write(header.GetSpare());
            binaryWriter.Write(header.GetSectionFlags());
            binaryWriter.Write(header.GetRevision());
            binaryWriter.Write(header.GetLastRecordIndex());
            binaryWriter.Write(header.GetObjectMapOffset());
            binaryWriter.Write(header.GetEndOffset());
            binaryWriter.Write(header.GetReserved());
            binaryWriter.Write(header.GetRecordCount());
            binaryWriter.Write(32);
            binaryWriter.Write(128);
            binaryWriter.Write(64);
            binaryWriter.Write(header.GetTableIndex());
            // Stored relative to the end of the 256-byte header area; an absolute offset of 40000
            // becomes 39744.
            binaryWriter.Write(header.GetSectionMapOffset() - 256UL);
            binaryWriter.Write(header.GetLastHandle());
            binaryWriter.Write(header.GetMaxHandle());
            binaryWriter.Write(header.GetUnused());
            // The CRC covers every byte so far plus four zero bytes standing in for the CRC field
            // itself, and its complement is stored. The loop below then masks the CRC together
            // with the rest of the block.
            uint crc = uint.MaxValue;
            byte[] data = buffer.GetBuffer();
            for (int index = 0; (long)index < buffer.Length; ++index)
                crc = Crc32Calculator.AddByte(crc, data[index]);
            crc = Crc32Calculator.AddByte(Crc32Calculator.AddByte(Crc32Calculator.AddByte(Crc32Calculator.AddByte(crc, 0), 0), 0), 0);
            binaryWriter.Write(~crc);
            // Byte i is XORed with paddingBytes[i] for i below 108. Applying the same XOR again
            // gives back the plain bytes. Since the buffer was cleared first, index 0 is the start
            // of the block.
            byte[] encrypted = buffer.GetBuffer();
            int length = (int)buffer.Length;
            for (int index = 0; index < length; ++index)
                encrypted[index] = (byte)((uint)encrypted[index] ^ (uint)this.paddingBytes[index]);
        }

        /// <summary>
        /// Appends the page map as a compressed system page, with one (index, size) int pair for
        /// every non-null record, including this map itself. It then stores the map's position,
        /// index and end in the FileHeader, which BuildEncryptedHeader writes later.
        /// </summary>
        private void WritePageMap(MemoryStream buffer, Stream output, Drawing drawing, DwgFileWriter.FileHeader header)
        {
            buffer.SetLength(0L);
            this.AlignStream(output);
            // The int given to PageMap is written first in both system page headers produced by
            // WriteSystemPage.
            DwgFileWriter.PageMap pageMap = new DwgFileWriter.PageMap(1097010747);
            pageMap.SetIndex(this.records.Count + 1);
            // The map is added before any size is computed, so it lists itself.
            this.records.Add((DwgFileWriter.DwgRecord)pageMap);
            // The null slot is counted here but skipped by the loop. For example, 23 records give
            // a mapSize of 184 while 176 bytes are written, and count becomes 184 +
            // GetPadding(184) = 192.
            int mapSize = this.records.Count * 8;
            pageMap.SetOffset(output.Position);
            int count = mapSize + DwgFileWriter.GetPadding(mapSize);
            // The map's own size, and the size listed in its entry, is this rounded uncompressed
            // figure, fixed before the compressed bytes exist.
            pageMap.SetSize((long)count);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            for (int index = 0; index < this.records.Count; ++index)
            {
                DwgFileWriter.DwgRecord record = this.records[index];
                if (record != null)
                {
                    binaryWriter.Write(record.GetIndex());
                    // Sizes are narrowed to int. Each record's size was set when it was written,
                    // except this map's, which was set just above.
                    binaryWriter.Write((int)record.GetSize());
                }
            }
            DwgFileWriter.WriteSystemPage(pageMap, buffer, output);
            // The last record is this page map, because it was added last.
            DwgFileWriter.DwgRecord lastRecord = this.records[this.records.Count - 1];
            header.SetLastRecordIndex(lastRecord.GetIndex());
            // An offset just past the map's rounded size, relative to the 256-byte header area. A
            // map at 40000 with count 192 gives 40192 - 256 = 39936.
            header.SetObjectMapOffset((ulong)lastRecord.GetOffset() + (ulong)count - 256UL);
            header.SetReserved(0U);
            // One less than the number of entries in records, nulls included; 23 entries give 22.
            header.SetRecordCount((uint)(this.records.Count - 1));
            // This replaces the tableIndex set in WriteDrawing with the map's own index. Both are
            // Count + 2 measured right after the null was added.
            header.SetTableIndex((uint)pageMap.GetIndex());
            // Holds this page map's absolute position, even though the field name says section
            // map; BuildEncryptedHeader subtracts 256 from it.
            header.SetSectionMapOffset((ulong)pageMap.GetOffset());
        }

        /// <summary>
        /// Writes five ints (count, 2, 29696, 0, count). Each section then gets a descriptor (total
        /// size, page count, page size, 1, type, order, flags, 64-byte name) followed by an (index,
        /// size, section offset) triple for each of its pages. It must run after every section is
        /// paged, so that the counts and page lists are final.
        /// </summary>
        private void WriteSectionMap(
          MemoryStream buffer,
          Stream output,
          Drawing drawing,
          List<DwgFileWriter.DwgSection> sections)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            binaryWriter.Write(sections.Count);
            binaryWriter.Write(2);
            binaryWriter.Write(29696);
            binaryWriter.Write(0);
            binaryWriter.Write(sections.Count);
            for (int sectionIndex = 0; sectionIndex < sections.Count; ++sectionIndex)
            {
                DwgFileWriter.DwgSection section = sections[sectionIndex];
                binaryWriter.Write(section.GetTotalSize());
                binaryWriter.Write(section.GetPageCount());
                binaryWriter.Write(section.GetPageSize());
                binaryWriter.Write(1);
                binaryWriter.Write(section.GetSectionType());
                binaryWriter.Write(section.GetOrder());
                binaryWriter.Write(section.GetFlags());
                // Each name is ASCII, cut at 64 bytes and zero-filled, so a name of 64 bytes or
                // more has no trailing zero. A null or empty name, as for sections[0], leaves 64
                // zero bytes.
                byte[] nameBuffer = new byte[64];
                if (!string.IsNullOrEmpty(section.GetName2()))
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(section.GetName2());
                    int length = Math.Min(bytes.Length, nameBuffer.Length);
                    for (int index = 0; index < length; ++index)
                        nameBuffer[index] = bytes[index];
                }
                buffer.Write(nameBuffer, 0, nameBuffer.Length);
                for (int pageIndex = 0; pageIndex < section.GetPages().Count; ++pageIndex)
                {
                    DwgFileWriter.SectionPage page = section.GetPages()[pageIndex];
                    if (page.GetIndex() > 0)
                    {
                        binaryWriter.Write(page.GetIndex());
                        // For compressed pages this value is the length of the compressed bytes as
                        // stored. For raw pages it is the zero-filled page size.
                        binaryWriter.Write(page.GetUncompressedSize());
                        binaryWriter.Write(page.GetSectionOffset());
                    }
                }
            }
            // Its index is assigned only after it is written, because the system page header does
            // not carry one.
            DwgFileWriter.PageMap pageMap = new DwgFileWriter.PageMap(1097007163);
            this.AlignStream(output);
            pageMap.SetOffset(output.Position);
            DwgFileWriter.WriteSystemPage(pageMap, buffer, output);
            // Pads the whole system page (both headers and the data) up to a multiple of 32 with
            // filler, then records the padded length as its size.
            int count = DwgFileWriter.GetPadding((int)(output.Position - pageMap.GetOffset()));
            output.Write(this.paddingBytes, 0, count);
            pageMap.SetSize(output.Position - pageMap.GetOffset());
            pageMap.SetIndex(this.records.Count + 1);
            this.records.Add((DwgFileWriter.DwgRecord)pageMap);
        }

        /// <summary>
        /// A raw section on 128-byte pages. It is the only one here that sets flags to a non-zero
        /// value. It holds ints 2 and 9, the raw bytes of one string, int 15 and the raw bytes of
        /// another.
        /// </summary>
        private void WriteVersionInfo(
          MemoryStream buffer,
          Stream output,
          Drawing drawing,
          DwgFileWriter.DwgSection section)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            section.SetPageSize(128);
            section.SetFlags(2);
            binaryWriter.Write(2);
            binaryWriter.Write(9);
            // BinaryWriter.Write(byte[]) writes the bytes as they are, with no length prefix or
            // terminator.
            binaryWriter.Write(Encoding.ASCII.GetBytes(FeatureFlags.xo(4956)));
            binaryWriter.Write(15);
            binaryWriter.Write(Encoding.ASCII.GetBytes(FeatureFlags.xo(4978)));
            this.WriteSection(section, buffer, false, output);
        }

        /// <summary>
        /// A raw section on 128-byte pages. It holds UTF-16 strings around an int 2, a longer
        /// string built around the running assembly's version, and that version alone. Its bytes
        /// therefore change whenever the assembly version changes, and longer text spills onto more
        /// pages.
        /// </summary>
        private void WriteAppInfo(
          MemoryStream buffer,
          Stream output,
          Drawing drawing,
          DwgFileWriter.DwgSection section)
        {
            buffer.SetLength(0L);
            section.SetPageSize(128);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            this.WriteUnicodeString(binaryWriter, FeatureFlags.xo(5012));
            binaryWriter.Write(2);
            this.WriteUnicodeString(binaryWriter, FeatureFlags.xo(5046));
            // Assembly.GetExecutingAssembly returns the assembly that contains this method, not
            // the caller's.
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string str = FeatureFlags.xo(5058) + version + FeatureFlags.xo(5180) + version + FeatureFlags.xo(5224);
            this.WriteUnicodeString(binaryWriter, str);
            this.WriteUnicodeString(binaryWriter, version);
            this.WriteSection(section, buffer, false, output);
        }

        /// <summary>
        /// 37 bytes: 16 fixed bytes, int 1, a zero byte and 16 more fixed bytes. Nothing from the
        /// drawing is used. The data fits one raw 1024-byte page, zero-filled after byte 37.
        /// </summary>
        private void WritePreview(MemoryStream buffer, Stream output, Drawing drawing, DwgFileWriter.DwgSection section)
        {
            buffer.SetLength(0L);
            section.SetPageSize(1024);
            buffer.Write(new byte[16]
            {
        (byte) 31,
        (byte) 37,
        (byte) 109,
        (byte) 7,
        (byte) 212,
        (byte) 54,
        (byte) 40,
        (byte) 40,
        (byte) 157,
        (byte) 87,
        (byte) 202,
        (byte) 63,
        (byte) 157,
        (byte) 68,
        (byte) 16,
        (byte) 43
            }, 0, 16);
            buffer.Write(BitConverter.GetBytes(1), 0, 4);
            buffer.WriteByte(0);
            buffer.Write(new byte[16]
            {
        (byte) 224,
        (byte) 218,
        (byte) 146,
        (byte) 248,
        (byte) 43,
        (byte) 201,
        (byte) 215,
        (byte) 215,
        (byte) 98,
        (byte) 168,
        (byte) 53,
        (byte) 192,
        (byte) 98,
        (byte) 187,
        (byte) 239,
        (byte) 212
            }, 0, 16);
            this.WriteSection(section, buffer, false, output);
        }

        /// <summary>
        /// Four little-endian ints (16 bytes), compressed into one page of the default 29696 bytes.
        /// Since not every byte is zero, the short remainder is still written.
        /// </summary>
        private void WriteRevisionHistory(
          MemoryStream buffer,
          Stream output,
          Drawing drawing,
          DwgFileWriter.DwgSection section)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            binaryWriter.Write(1);
            binaryWriter.Write(0);
            this.WriteSection(section, buffer, true, output);
        }

        /// <summary>
        /// A raw section on 256-byte pages. It holds eight length-prefixed strings, among them the
        /// current user name and domain name from Environment, then a zero span, two timestamps, a
        /// zero ushort and two zero ints. The two DateTime.Now reads are separate, so the stamps
        /// can differ slightly.
        /// </summary>
        private void WriteSummaryInfo(MemoryStream buffer, Stream output, Drawing drawing, DwgFileWriter.DwgSection section)
        {
            buffer.SetLength(0L);
            section.SetPageSize(256);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            this.WriteAnsiString(binaryWriter, "");
            this.WriteAnsiString(binaryWriter, "");
            this.WriteAnsiString(binaryWriter, Environment.UserName);
            this.WriteAnsiString(binaryWriter, FeatureFlags.xo(5336));
            this.WriteAnsiString(binaryWriter, "");
            this.WriteAnsiString(binaryWriter, Environment.UserName);
            this.WriteAnsiString(binaryWriter, "");
            this.WriteAnsiString(binaryWriter, Environment.UserDomainName);
            // A zero span writes days 0 and milliseconds 0.
            DwgFileWriter.WriteTimeSpan(binaryWriter, new TimeSpan(0, 0, 0));
            DwgFileWriter.WriteDate(binaryWriter, DateTime.Now);
            DwgFileWriter.WriteDate(binaryWriter, DateTime.Now);
            binaryWriter.Write((ushort)0);
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            this.WriteSection(section, buffer, false, output);
        }

        private void WriteHeaderVariables(
          MemoryStream buffer,
          Stream output,
          Drawing drawing,
          DwgFileWriter.DwgSection section,
          List<KeyValuePair<int, int>> map,
          Dictionary<object, int> handles,
          Dictionary<DwgDimension, DwgBlock> dimensionBlocks,
          Dictionary<DwgObject, KeyValuePair<int, DwgField>> fields)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            // Leading int of the header variables section. The bit-level content is then produced
            // by BlockSelector.WriteObjects, which also fills the handle map.
            binaryWriter.Write(3530);
            BlockSelector.WriteObjects(new BitWriter(AcadVersion.R2004, this.encoding, this.codePage), binaryWriter, map, drawing, handles, dimensionBlocks, fields);
            // Compressed at the default 29696-byte page size, because this writer does not call
            // SetPageSize.
            this.WriteSection(section, buffer, true, output);
        }

        /// <summary>
        /// Fixed content apart from one timestamp: two ushort pairs, an int, a byte 4 and eight
        /// uints, compressed at the default page size.
        /// </summary>
        private void WriteObjectFreeSpace(MemoryStream buffer, Stream output, Drawing drawing, DwgFileWriter.DwgSection section, List<KeyValuePair<int, int>> map)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            binaryWriter.Write((ushort)0);
            binaryWriter.Write(ushort.MaxValue);
            binaryWriter.Write((ushort)0);
            binaryWriter.Write(ushort.MaxValue);
            DwgFileWriter.WriteDate(binaryWriter, DateTime.Now);
            binaryWriter.Write(0);
            binaryWriter.Write((byte)4);
            binaryWriter.Write(50U);
            binaryWriter.Write(0U);
            binaryWriter.Write(100U);
            binaryWriter.Write(0U);
            binaryWriter.Write(512U);
            binaryWriter.Write(0U);
            binaryWriter.Write(uint.MaxValue);
            binaryWriter.Write(0U);
            this.WriteSection(section, buffer, true, output);
        }

        /// <summary>
        /// Four bytes (short 0 and ushort 1) compressed into one default-size page.
        /// </summary>
        private void WriteTemplate(
          MemoryStream buffer,
          Stream output,
          Drawing drawing,
          DwgFileWriter.DwgSection section)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            binaryWriter.Write((short)0);
            binaryWriter.Write((ushort)1);
            this.WriteSection(section, buffer, true, output);
        }

        /// <summary>
        /// Sorts map by key and packs the entries into chunks of at most 2032 data bytes. Each
        /// entry is stored as the differences of its key and value from the previous entry in the
        /// same chunk. Each chunk is framed by a big-endian size and CRC, and a fixed four-byte
        /// terminator follows the last chunk.
        /// </summary>
        private void WriteHandles(MemoryStream buffer, Stream output, Drawing drawing, DwgFileWriter.DwgSection section, List<KeyValuePair<int, int>> map)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            // After sorting, every key difference below is zero or positive, while values keep map
            // order and can go backwards.
            map.Sort((Comparison<KeyValuePair<int, int>>)((left, right) => left.Key.CompareTo(right.Key)));
            using (MemoryStream chunk = new MemoryStream(2036))
            {
                int index = 0;
                while (index < map.Count)
                {
                    chunk.SetLength(0L);
                    // Both differences restart from 0 in each chunk, so a chunk's first entry
                    // holds its full key and value. For example, entries (512, 0) then (513, 40)
                    // encode as 512, 0 and then 1, 40.
                    int lastHandle = 0;
                    int lastOffset = 0;
                    while (index < map.Count)
                    {
                        long position = chunk.Position;
                        BlockSelector.WriteModularChar(chunk, map[index].Key - lastHandle);
                        BlockSelector.WriteSignedModularChar(chunk, map[index].Value - lastOffset);
                        KeyValuePair<int, int> keyValuePair = map[index];
                        lastHandle = keyValuePair.Key;
                        lastOffset = map[index].Value;
                        // If the entry just added pushes the chunk past 2032 bytes, the chunk is
                        // cut back to before it and index is not advanced, so that entry opens the
                        // next chunk. Landing exactly on 2032 keeps the entry.
                        if (chunk.Length >= 2032L)
                        {
                            if (chunk.Length > 2032L)
                            {
                                chunk.SetLength(position);
                                break;
                            }
                            ++index;
                            break;
                        }
                        ++index;
                    }
                    byte[] array = chunk.ToArray();
                    // The size field counts its own two bytes and is written high byte first,
                    // unlike BinaryWriter's little-endian ints. For example, 2032 data bytes give
                    // 2034, written as 7 then 242.
                    int chunkSize = array.Length + 2;
                    CompressedBlockWriter crcWriter = new CompressedBlockWriter();
                    // The CRC is seeded with 49345, runs over the two size bytes and the data, and
                    // is also stored high byte first.
                    crcWriter.Reset(49345);
                    crcWriter.AddByte((byte)(chunkSize >> 8));
                    crcWriter.AddByte((byte)chunkSize);
                    crcWriter.AddBytes(array);
                    binaryWriter.Write((byte)(chunkSize >> 8));
                    binaryWriter.Write((byte)chunkSize);
                    binaryWriter.Write(array);
                    binaryWriter.Write((byte)(crcWriter.GetCrc() >> 8));
                    binaryWriter.Write((byte)crcWriter.GetCrc());
                }
                // The terminator is a size field of 2, meaning a chunk with no data, followed by
                // two fixed bytes in the CRC position. With an empty map, this is all the section
                // contains.
                binaryWriter.Write((byte)0);
                binaryWriter.Write((byte)2);
                binaryWriter.Write((byte)1);
                binaryWriter.Write((byte)208);
            }
            this.WriteSection(section, buffer, true, output);
        }

        /// <summary>
        /// Writes a bit-packed class list framed by a fixed 16-byte opening sequence, an int
        /// length, a CRC, a fixed 16-byte closing sequence and two zero ints. The result is
        /// compressed into one default-size page unless it grows past 29696 bytes.
        /// </summary>
        private void WriteClasses(MemoryStream buffer, Stream output, Drawing drawing, DwgFileWriter.DwgSection section)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            BitWriter bitWriter = new BitWriter(AcadVersion.R2004, this.encoding, this.codePage);
            // 533 equals the class number of the last entry below.
            bitWriter.WriteBitShort((short)533);
            bitWriter.WriteRawByte(0);
            bitWriter.WriteRawByte(0);
            bitWriter.WriteBool(true);
            // 34 entries numbered 500 to 533 in ascending order. Each has a proxy flag value,
            // three strings from FeatureFlags.xo and an item class id of 498 or 499.
            DwgFileWriter.WriteClassEntry(bitWriter, (short)500, (short)0, FeatureFlags.xo(5370), FeatureFlags.xo(5408), FeatureFlags.xo(5462), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)501, (short)0, FeatureFlags.xo(5504), FeatureFlags.xo(5542), FeatureFlags.xo(5576), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)502, (short)-32767, FeatureFlags.xo(5610), FeatureFlags.xo(5620), FeatureFlags.xo(5674), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)503, (short)-30593, FeatureFlags.xo(5710), FeatureFlags.xo(5720), FeatureFlags.xo(5754), (byte)0, (short)498);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)504, (short)-30593, FeatureFlags.xo(5768), FeatureFlags.xo(6090), FeatureFlags.xo(6116), (byte)0, (short)498);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)505, (short)0, FeatureFlags.xo(6134), FeatureFlags.xo(6376), FeatureFlags.xo(6420), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)506, (short)-31743, FeatureFlags.xo(6456), FeatureFlags.xo(6494), FeatureFlags.xo(6530), (byte)0, (short)498);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)507, (short)-31743, FeatureFlags.xo(6560), FeatureFlags.xo(6598), FeatureFlags.xo(6650), (byte)0, (short)498);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)508, (short)0, FeatureFlags.xo(6698), FeatureFlags.xo(6736), FeatureFlags.xo(6760), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)509, short.MinValue, FeatureFlags.xo(6776), FeatureFlags.xo(6786), FeatureFlags.xo(6826), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)510, (short)1153, FeatureFlags.xo(6846), FeatureFlags.xo(6884), FeatureFlags.xo(6912), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)511, (short)4095, FeatureFlags.xo(6932), FeatureFlags.xo(6970), FeatureFlags.xo(7004), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)512, (short)4095, FeatureFlags.xo(7030), FeatureFlags.xo(7068), FeatureFlags.xo(7100), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)513, (short)1153, FeatureFlags.xo(7124), FeatureFlags.xo(7162), FeatureFlags.xo(7184), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)514, (short)4095, FeatureFlags.xo(7198), FeatureFlags.xo(7248), FeatureFlags.xo(7284), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)515, (short)1024, FeatureFlags.xo(7312), FeatureFlags.xo(7360), FeatureFlags.xo(7398), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)516, (short)1024, FeatureFlags.xo(7426), FeatureFlags.xo(7474), FeatureFlags.xo(7516), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)517, (short)1024, FeatureFlags.xo(7548), FeatureFlags.xo(7596), FeatureFlags.xo(7640), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)518, (short)0, FeatureFlags.xo(7674), FeatureFlags.xo(7958), FeatureFlags.xo(7988), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)519, (short)1025, FeatureFlags.xo(8010), FeatureFlags.xo(8030), FeatureFlags.xo(8072), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)520, (short)1153, FeatureFlags.xo(8114), FeatureFlags.xo(8152), FeatureFlags.xo(8230), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)521, (short)1024, FeatureFlags.xo(8260), FeatureFlags.xo(8308), FeatureFlags.xo(8332), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)522, (short)1024, FeatureFlags.xo(8346), FeatureFlags.xo(8394), FeatureFlags.xo(8434), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)523, (short)1024, FeatureFlags.xo(8464), FeatureFlags.xo(8512), FeatureFlags.xo(8554), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)524, (short)1024, FeatureFlags.xo(8586), FeatureFlags.xo(8634), FeatureFlags.xo(8680), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)525, (short)1153, FeatureFlags.xo(8716), FeatureFlags.xo(8764), FeatureFlags.xo(8818), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)526, (short)0, FeatureFlags.xo(8862), FeatureFlags.xo(8900), FeatureFlags.xo(8938), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)527, (short)1024, FeatureFlags.xo(8968), FeatureFlags.xo(9016), FeatureFlags.xo(9076), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)528, (short)1025, FeatureFlags.xo(9126), FeatureFlags.xo(9180), FeatureFlags.xo(9224), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)529, (short)1152, FeatureFlags.xo(9260), FeatureFlags.xo(9298), FeatureFlags.xo(9334), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)530, (short)0, FeatureFlags.xo(9362), FeatureFlags.xo(9400), FeatureFlags.xo(9438), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)531, (short)0, FeatureFlags.xo(9468), FeatureFlags.xo(9478), FeatureFlags.xo(9520), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)532, (short)1152, FeatureFlags.xo(9554), FeatureFlags.xo(9592), FeatureFlags.xo(9614), (byte)0, (short)499);
            DwgFileWriter.WriteClassEntry(bitWriter, (short)533, (short)1152, FeatureFlags.xo(9628), FeatureFlags.xo(9666), FeatureFlags.xo(9696), (byte)0, (short)499);
            // The bit stream is flushed to whole bytes. Its length is written as an int before it
            // and is also the first input to the CRC.
            byte[] data = bitWriter.ToByteArray();
            int length = data.Length;
            CompressedBlockWriter crcWriter = new CompressedBlockWriter();
            crcWriter.Reset(49345);
            crcWriter.AddInt32(length);
            crcWriter.AddBytes(data);
            binaryWriter.Write(new byte[16]
            {
        (byte) 141,
        (byte) 161,
        (byte) 196,
        (byte) 184,
        (byte) 196,
        (byte) 169,
        (byte) 248,
        (byte) 197,
        (byte) 192,
        (byte) 220,
        (byte) 244,
        (byte) 95,
        (byte) 231,
        (byte) 207,
        (byte) 182,
        (byte) 138
            });
            binaryWriter.Write(length);
            binaryWriter.Write(data);
            binaryWriter.Write(crcWriter.GetCrc());
            binaryWriter.Write(new byte[16]
            {
        (byte) 114,
        (byte) 94,
        (byte) 59,
        (byte) 71,
        (byte) 59,
        (byte) 86,
        (byte) 7,
        (byte) 58,
        (byte) 63,
        (byte) 35,
        (byte) 11,
        (byte) 160,
        (byte) 24,
        (byte) 48,
        (byte) 73,
        (byte) 117
            });
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            this.WriteSection(section, buffer, true, output);
        }

        /// <summary>
        /// Fixed fields, a handle of 1 split into low and high shorts, two timestamps, the
        /// handleSeed value and zero-filled ints. Everything is compressed into one default-size
        /// page.
        /// </summary>
        private void WriteAuxHeader(MemoryStream buffer, Stream output, Drawing drawing, DwgFileWriter.DwgSection section, int handleSeed)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            binaryWriter.Write(byte.MaxValue);
            binaryWriter.Write((byte)119);
            binaryWriter.Write((byte)1);
            binaryWriter.Write((short)29);
            binaryWriter.Write((short)6);
            int handle = 1;
            binaryWriter.Write(handle);
            binaryWriter.Write(-1);
            // The handle is split into a low part capped at 32767 and the rest. A handle of 1
            // gives low 1 and high 0, while 40000 would give low 32767 and high 7233.
            short highPart = handle <= (int)short.MaxValue ? (short)0 : (short)(handle - (int)short.MaxValue);
            short lowPart = (short)((int)handle - (int)highPart);
            binaryWriter.Write(lowPart);
            binaryWriter.Write(highPart);
            binaryWriter.Write(0);
            binaryWriter.Write((short)29);
            binaryWriter.Write((short)25);
            binaryWriter.Write((short)29);
            binaryWriter.Write((short)25);
            binaryWriter.Write((short)5);
            binaryWriter.Write((byte)147);
            binaryWriter.Write((byte)8);
            binaryWriter.Write((byte)6);
            binaryWriter.Write((byte)1);
            binaryWriter.Write((byte)176);
            binaryWriter.Write((byte)29);
            binaryWriter.Write((short)0);
            binaryWriter.Write((short)1);
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            binaryWriter.Write((short)256);
            binaryWriter.Write((short)0);
            binaryWriter.Write((short)1);
            binaryWriter.Write((short)1);
            int julianDay;
            int milliseconds;
            // DateTime.Now is read twice, so the two stamps can differ by the time between the
            // reads.
            DwgFileWriter.ToJulianDate(DateTime.Now, out julianDay, out milliseconds);
            binaryWriter.Write(julianDay);
            binaryWriter.Write(milliseconds);
            DwgFileWriter.ToJulianDate(DateTime.Now, out julianDay, out milliseconds);
            binaryWriter.Write(julianDay);
            binaryWriter.Write(milliseconds);
            if ((long)handleSeed > (long)int.MaxValue)
                handleSeed = -1;
            // Written as the int that AssignHandles left in handleSeed.
            binaryWriter.Write(handleSeed);
            binaryWriter.Write(0);
            binaryWriter.Write((short)0);
            // Low minus high, which is 1 for the handle used here.
            binaryWriter.Write((short)(lowPart - highPart));
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            binaryWriter.Write(handle);
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            binaryWriter.Write(0);
            this.WriteSection(section, buffer, true, output);
        }

        /// <summary>
        /// The objects themselves are written by BlockSelector.WriteHeaderVariables, starting from the handles given
        /// out at the start and the next free handle.
        /// </summary>
        private void WriteObjects(
          MemoryStream buffer,
          Stream output,
          Drawing drawing,
          DwgFileWriter.DwgSection section,
          Dictionary<object, int> handles,
          int handleSeed)
        {
            buffer.SetLength(0L);
            BinaryWriter binaryWriter = new BinaryWriter((Stream)buffer);
            BlockSelector.WriteHeaderVariables(new BitWriter(AcadVersion.R2004, this.encoding, this.codePage), binaryWriter, drawing, handles, handleSeed);
            this.WriteSection(section, buffer, true, output);
        }

        /// <summary>
        /// Writes the caller's values in field order. It then always appends bit long 1, bit shorts
        /// 23 and 23, and bit longs 0 and 0, so every entry ends the same way.
        /// </summary>
        private static void WriteClassEntry(
          BitWriter writer,
          short classNumber,
          short proxyFlags,
          string appName,
          string cppName,
          string dxfName,
          byte wasZombie,
          short itemClassId)
        {
            writer.WriteBitShort(classNumber);
            writer.WriteBitShort(proxyFlags);
            writer.WriteTextString(appName);
            writer.WriteTextString(cppName);
            writer.WriteTextString(dxfName);
            writer.WriteBit(wasZombie);
            writer.WriteBitShort(itemClassId);
            writer.WriteBitLong(1);
            writer.WriteBitShort((short)23);
            writer.WriteBitShort((short)23);
            writer.WriteBitLong(0);
            writer.WriteBitLong(0);
        }

        /// <summary>
        /// The length prefix counts the terminating zero. For example, "ab" in a single-byte code
        /// page gives short 3, the two bytes and then 0, while an empty string gives 1 followed by
        /// a single 0. The bytes come from the code-page encoding chosen in WriteDrawing.
        /// </summary>
        private void WriteAnsiString(BinaryWriter writer, string value)
        {
            byte[] bytes = this.encoding.GetBytes(value);
            writer.Write((short)(bytes.Length + 1));
            writer.Write(bytes);
            writer.Write((byte)0);
        }

        /// <summary>
        /// The prefix is the number of UTF-16 code units, not bytes, and no terminator follows. For
        /// example, "abc" gives short 3 and then six little-endian bytes. A null value throws at
        /// value.Length.
        /// </summary>
        private void WriteUnicodeString(BinaryWriter writer, string value)
        {
            writer.Write((short)value.Length);
            byte[] bytes = Encoding.Unicode.GetBytes(value);
            for (int index = 0; index < bytes.Length; ++index)
                writer.Write(bytes[index]);
        }

        /// <summary>
        /// Writes whole days (TotalDays rounded down), then the milliseconds of the remaining
        /// hours, minutes, seconds and milliseconds. A span of 1 day and 2 hours gives 1 and
        /// 7200000.
        /// </summary>
        private static void WriteTimeSpan(BinaryWriter writer, TimeSpan span)
        {
            writer.Write((int)Math.Floor(span.TotalDays));
            int milliseconds = span.Milliseconds + span.Seconds * 1000 + span.Minutes * 60 * 1000 + span.Hours * 60 * 60 * 1000;
            writer.Write(milliseconds);
        }

        /// <summary>
        /// Writes the day number and then the milliseconds from ToJulianDate as two little-endian
        /// ints.
        /// </summary>
        private static void WriteDate(BinaryWriter writer, DateTime date)
        {
            int julianDay;
            int milliseconds;
            DwgFileWriter.ToJulianDate(date, out julianDay, out milliseconds);
            writer.Write(julianDay);
            writer.Write(milliseconds);
        }

        /// <summary>
        /// Computes an integer day number with Gregorian calendar arithmetic, plus milliseconds
        /// counted from the start of that day. Both are returned through out parameters.
        /// </summary>
        private static void ToJulianDate(DateTime date, out int julianDay, out int milliseconds)
        {
            // DateTime.MinValue maps to 0 and 0. This also keeps AddHours(-12) from throwing,
            // since the shifted value would fall below the DateTime range.
            if (date == DateTime.MinValue)
            {
                julianDay = 0;
                milliseconds = 0;
            }
            else
            {
                // Days are counted from noon, so the time moves back 12 hours first. For example,
                // 13:05:30.250 becomes 01:05:30.250 on the same day and gives 3930250
                // milliseconds, while a time before noon falls on the previous day number.
                date = date.AddHours(-12.0);
                // monthShift is 1 for January and February and 0 otherwise. The year is thus
                // counted from March: March becomes month 0, and February becomes month 11 of the
                // previous year, which puts the leap day at the year's end.
                int monthShift = (int)Math.Floor((14.0 - (double)date.Month) / 12.0);
                int year = date.Year + 4800 - monthShift;
                int month = date.Month + 12 * monthShift - 3;
                // floor((153 * month + 2) / 5) gives the days before each month of the March-based
                // year; month 1 (April) gives floor(155 / 5) = 31. The 365 * year term plus the
                // /4, /100 and /400 leap corrections count all earlier days, and 32045 moves the
                // result onto the Julian day scale.
                julianDay = date.Day + (int)Math.Floor((153.0 * (double)month + 2.0) / 5.0) + 365 * year + (int)Math.Floor((double)year / 4.0) - (int)Math.Floor((double)year / 100.0) + (int)Math.Floor((double)year / 400.0) - 32045;
                milliseconds = date.Millisecond + date.Second * 1000 + date.Minute * 60 * 1000 + date.Hour * 60 * 60 * 1000;
            }
        }

        /// <summary>
        /// Sets the section's total size and type, then writes one page per full pageSize block and
        /// one more for any remainder. Every page lands at the end of output and is appended to
        /// both the section and records.
        /// </summary>
        private void WriteSection(DwgFileWriter.DwgSection section, MemoryStream data, bool compressed, Stream output)
        {
            section.SetTotalSize((ulong)data.Length);
            section.SetSectionType(compressed ? 2 : 1);
            int pageSize = section.GetPageSize();
            // For example, 300 bytes on 128-byte pages give full pages at section offsets 0 and
            // 128, then a 44-byte remainder at 256.
            int pageCount = (int)(data.Length / (long)pageSize);
            // GetBuffer returns the underlying array, which may be longer than Length, so every
            // read here is bounded by data.Length.
            byte[] buffer = data.GetBuffer();
            ulong offset = 0;
            MemoryStream pageBuffer = new MemoryStream(pageSize);
            LzCompressor compressor = new LzCompressor();
            for (int index = 0; index < pageCount; ++index)
            {
                this.WriteSectionPage(compressor, pageBuffer, section, 1097008187, pageSize, buffer, offset, pageSize, compressed, output);
                offset += (ulong)pageSize;
            }
            int count = (int)(data.Length % (long)pageSize);
            // A remainder made only of zero bytes gets no page, although the total size set above
            // still counts it.
            if (count <= 0 || DwgFileWriter.IsAllZero(buffer, offset, (ulong)count))
                return;
            this.WriteSectionPage(compressor, pageBuffer, section, 1097008187, pageSize, buffer, offset, count, compressed, output);
        }

        /// <summary>
        /// Builds one page: the data is compressed or zero-filled to pageSize, then the page is
        /// aligned to 32. Next come the checksums and the masked 32-byte header, then the data and
        /// any filler. Last, the page is counted in the section and added to records.
        /// </summary>
        private void WriteSectionPage(LzCompressor compressor, MemoryStream pageBuffer, DwgFileWriter.DwgSection section, int pageType, int pageSize, byte[] data, ulong dataOffset, int dataLength, bool compressed, Stream output)
        {
            pageBuffer.SetLength(0L);
            if (compressed)
            {
                // The compressor's table is reset for each page, so no page's compressed bytes
                // depend on an earlier page.
                compressor.InitializeHashTable();
                // A short final page is zero-filled up to pageSize before compression, so every
                // compressed page covers exactly pageSize input bytes.
                int fillCount = pageSize - dataLength;
                if (fillCount > 0)
                {
                    MemoryStream memoryStream = new MemoryStream(pageSize);
                    memoryStream.Write(data, (int)dataOffset, dataLength);
                    for (int index = 0; index < fillCount; ++index)
                        memoryStream.WriteByte(0);
                    compressor.CompressRange(memoryStream.GetBuffer(), 0, pageSize, pageBuffer);
                }
                else
                    compressor.CompressRange(data, (int)dataOffset, pageSize, pageBuffer);
            }
            else
            {
                // Raw pages are always exactly pageSize bytes: the data followed by zeros.
                pageBuffer.Write(data, (int)dataOffset, dataLength);
                int zeroCount = pageSize - dataLength;
                for (int index = 0; index < zeroCount; ++index)
                    pageBuffer.WriteByte(0);
            }
            // Each page starts on a 32-byte boundary. The position recorded here is also the mask
            // input that EncryptPageHeader reads from output.
            this.AlignStream(output);
            long position = output.Position;
            DwgFileWriter.SectionPage page = new DwgFileWriter.SectionPage();
            // The index is taken before the page is added to records, which keeps index equal to
            // list position plus one.
            page.SetIndex(this.records.Count + 1);
            page.SetSectionOffset(dataOffset);
            page.SetOffset(position);
            // The data checksum is seeded with 0 and covers the bytes as stored, compressed or
            // raw.
            page.SetDataChecksum(DwgFileWriter.PageChecksum(0U, pageBuffer.GetBuffer(), 0, (int)pageBuffer.Length));
            uint dataChecksum = page.GetDataChecksum();
            // The stored bytes are rounded up to a multiple of 32. For example, 70 compressed
            // bytes give padding 26 and a compressedSize of 70 + 32 + 26 = 128.
            int count = DwgFileWriter.GetPadding((int)pageBuffer.Length);
            page.SetUncompressedSize((int)pageBuffer.Length);
            page.SetPageSize(dataLength);
            page.SetCompressedSize(page.GetUncompressedSize() + 32 + count);
            // The header checksum is computed over the header with its own field at 0, seeded with
            // the data checksum. The header is then rebuilt with the real value.
            page.SetHeaderChecksum(0U);
            MemoryStream headerStream = new MemoryStream(32);
            DwgFileWriter.WritePageHeader(headerStream, section, page, pageType);
            page.SetHeaderChecksum(DwgFileWriter.PageChecksum(dataChecksum, headerStream.GetBuffer(), 0, (int)headerStream.Length));
            headerStream.SetLength(0L);
            headerStream.Position = 0L;
            DwgFileWriter.WritePageHeader(headerStream, section, page, pageType);
            // The header is masked in place using output's current position, which is this page's
            // start because nothing has been written since alignment.
            DwgFileWriter.EncryptPageHeader(headerStream.GetBuffer(), 0, (int)headerStream.Length, output);
            output.Write(headerStream.GetBuffer(), 0, (int)headerStream.Length);
            output.Write(pageBuffer.GetBuffer(), 0, (int)pageBuffer.Length);
            // Compressed pages get filler up to the 32-byte boundary. Raw pages must already be a
            // multiple of 32, which holds for 128, 256, 1024 and 29696 (928 * 32); any other raw
            // page size throws.
            if (compressed)
                output.Write(this.paddingBytes, 0, count);
            else if (count != 0)
                throw new Exception();
            if (page.GetIndex() > 0)
                section.SetPageCount(section.GetPageCount() + 1);
            // The size covers the header, the data and the filler.
            page.SetSize(output.Position - position);
            section.GetPages().Add(page);
            this.records.Add((DwgFileWriter.DwgRecord)page);
        }

        /// <summary>
        /// Writes 32 bytes of little-endian fields: page type, section order, stored size, stored
        /// size plus header and padding, the 64-bit section offset, the header checksum and the
        /// data checksum.
        /// </summary>
        private static void WritePageHeader(
          Stream stream,
          DwgFileWriter.DwgSection section,
          DwgFileWriter.SectionPage page,
          int pageType)
        {
            stream.WriteByte((byte)pageType);
            stream.WriteByte((byte)(pageType >> 8));
            stream.WriteByte((byte)(pageType >> 16));
            stream.WriteByte((byte)(pageType >> 24));
            stream.WriteByte((byte)section.GetOrder());
            stream.WriteByte((byte)(section.GetOrder() >> 8));
            stream.WriteByte((byte)(section.GetOrder() >> 16));
            stream.WriteByte((byte)(section.GetOrder() >> 24));
            stream.WriteByte((byte)page.GetUncompressedSize());
            stream.WriteByte((byte)(page.GetUncompressedSize() >> 8));
            stream.WriteByte((byte)(page.GetUncompressedSize() >> 16));
            stream.WriteByte((byte)(page.GetUncompressedSize() >> 24));
            stream.WriteByte((byte)page.GetCompressedSize());
            stream.WriteByte((byte)(page.GetCompressedSize() >> 8));
            stream.WriteByte((byte)(page.GetCompressedSize() >> 16));
            stream.WriteByte((byte)(page.GetCompressedSize() >> 24));
            stream.WriteByte((byte)page.GetSectionOffset());
            stream.WriteByte((byte)(page.GetSectionOffset() >> 8));
            stream.WriteByte((byte)(page.GetSectionOffset() >> 16));
            stream.WriteByte((byte)(page.GetSectionOffset() >> 24));
            stream.WriteByte((byte)(page.GetSectionOffset() >> 32));
            stream.WriteByte((byte)(page.GetSectionOffset() >> 40));
            stream.WriteByte((byte)(page.GetSectionOffset() >> 48));
            stream.WriteByte((byte)(page.GetSectionOffset() >> 56));
            stream.WriteByte((byte)page.GetHeaderChecksum());
            stream.WriteByte((byte)(page.GetHeaderChecksum() >> 8));
            stream.WriteByte((byte)(page.GetHeaderChecksum() >> 16));
            stream.WriteByte((byte)(page.GetHeaderChecksum() >> 24));
            stream.WriteByte((byte)page.GetDataChecksum());
            stream.WriteByte((byte)(page.GetDataChecksum() >> 8));
            stream.WriteByte((byte)(page.GetDataChecksum() >> 16));
            stream.WriteByte((byte)(page.GetDataChecksum() >> 24));
        }

        /// <summary>
        /// Compresses all of data in one run, without splitting it into pages. It writes a 20-byte
        /// header, the compressed bytes and a second header from a fresh PageMap that carries only
        /// the id and the default type 2. Alignment and padding are left to the caller.
        /// </summary>
        private static void WriteSystemPage(
          DwgFileWriter.PageMap pageMap,
          MemoryStream data,
          Stream output)
        {
            pageMap.SetUncompressedSize((int)data.Length);
            LzCompressor compressor = new LzCompressor();
            MemoryStream compressedStream = new MemoryStream();
            compressor.CompressRange(data.GetBuffer(), 0, (int)data.Length, (Stream)compressedStream);
            pageMap.SetCompressedSize((int)compressedStream.Length);
            MemoryStream headerStream = new MemoryStream();
            DwgFileWriter.WritePageMapHeader(pageMap, (Stream)headerStream);
            // A newly created PageMap still has checksum 0 here, so the header is checksummed with
            // a zero checksum field. The result then seeds the checksum over the compressed bytes.
            pageMap.SetChecksum(DwgFileWriter.PageChecksum(0U, headerStream.GetBuffer(), 0, (int)headerStream.Length));
            pageMap.SetChecksum(DwgFileWriter.PageChecksum(pageMap.GetChecksum(), compressedStream.GetBuffer(), 0, (int)compressedStream.Length));
            DwgFileWriter.WritePageMapHeader(pageMap, output);
            output.Write(compressedStream.GetBuffer(), 0, (int)compressedStream.Length);
            DwgFileWriter.WritePageMapHeader(new DwgFileWriter.PageMap(pageMap.GetId()), output);
        }

        /// <summary>
        /// Five little-endian ints (id, uncompressed size, compressed size, page type, checksum),
        /// 20 bytes in all.
        /// </summary>
        private static void WritePageMapHeader(DwgFileWriter.PageMap pageMap, Stream stream)
        {
            BinaryWriter binaryWriter = new BinaryWriter(stream);
            binaryWriter.Write(pageMap.GetId());
            binaryWriter.Write(pageMap.GetUncompressedSize());
            binaryWriter.Write(pageMap.GetCompressedSize());
            binaryWriter.Write(pageMap.GetPageType());
            binaryWriter.Write(pageMap.GetChecksum());
        }

        /// <summary>
        /// XORs each 4-byte word in the range with a constant combined with the stream position, so
        /// a page moved to another offset needs a different mask. The range length must be a
        /// multiple of 4, as the 32-byte page header is. end is an absolute index; with start 0, as
        /// WriteSectionPage passes it, it equals the length.
        /// </summary>
        private static unsafe void EncryptPageHeader(byte[] buffer, int start, int end, Stream output)
        {
            int mask = 1097093995 ^ (int)output.Position;
            fixed (byte* bufferPtr = buffer)
            {
                byte* current = bufferPtr + start;
                byte* last = bufferPtr + end;
                for (; current < last; current += 4)
                {
                    int* word = (int*)current;
                    *word ^= mask;
                }
            }
        }

        private static int GetPadding(int size)
        {
            // Returns how many bytes bring size up to a multiple of 32: 40 gives 24, 32 gives 0, 1
            // gives 31 and 0 gives 0.
            return 31 - (size + 32 - 1) % 32;
        }

        private void AlignStream(Stream stream)
        {
            // Writes filler from the start of paddingBytes up to the next multiple of 32. A
            // position of 300 gets 20 bytes, and an aligned position gets none.
            int count = (int)(32L - stream.Position % 32L);
            if (count == 32)
                count = 0;
            for (int index = 0; index < count; ++index)
                stream.WriteByte(this.paddingBytes[index]);
        }

        /// <summary>
        /// Returns true for a zero count. WriteSection uses it to skip a remainder that is all
        /// zeros.
        /// </summary>
        private static bool IsAllZero(byte[] data, ulong offset, ulong count)
        {
            ulong end = offset + count;
            for (ulong index = offset; index < end; ++index)
            {
                if ((int)data[(int)index] != 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Shared base of pages and maps kept in records: index is the 1-based page number, offset
        /// the absolute file position and size the number of bytes the record occupies.
        /// </summary>
        private abstract class DwgRecord
        {
            private long size;
            private int index;
            private long offset;

            protected DwgRecord()
            {
            }

            public long GetSize()
            {
                return this.size;
            }

            public void SetSize(long value)
            {
                this.size = value;
            }

            public int GetIndex()
            {
                return this.index;
            }

            public void SetIndex(int value)
            {
                this.index = value;
            }

            public long GetOffset()
            {
                return this.offset;
            }

            public void SetOffset(long value)
            {
                this.offset = value;
            }

            public override string ToString()
            {
                return string.Format(FeatureFlags.xo(9718), (object)this.GetOffset(), (object)this.GetSize(), (object)this.GetIndex());
            }
        }

        /// <summary>
        /// A data page of one section. Besides the base fields, it keeps the values that
        /// WritePageHeader and WriteSectionMap write for it.
        /// </summary>
        private sealed class SectionPage : DwgFileWriter.DwgRecord, IComparable<DwgFileWriter.SectionPage>
        {
            private uint headerChecksum;
            private int uncompressedSize;
            private ulong sectionOffset;
            private int compressedSize;
            private int pageSize;
            private uint dataChecksum;

            public int GetUncompressedSize()
            {
                return this.uncompressedSize;
            }

            public void SetUncompressedSize(int value)
            {
                this.uncompressedSize = value;
            }

            public uint GetDataChecksum()
            {
                return this.dataChecksum;
            }

            public void SetDataChecksum(uint value)
            {
                this.dataChecksum = value;
            }

            public int GetPageSize()
            {
                return this.pageSize;
            }

            public void SetPageSize(int value)
            {
                this.pageSize = value;
            }

            public uint GetHeaderChecksum()
            {
                return this.headerChecksum;
            }

            public void SetHeaderChecksum(uint value)
            {
                this.headerChecksum = value;
            }

            public int GetCompressedSize()
            {
                return this.compressedSize;
            }

            public void SetCompressedSize(int value)
            {
                this.compressedSize = value;
            }

            public ulong GetSectionOffset()
            {
                return this.sectionOffset;
            }

            public void SetSectionOffset(ulong value)
            {
                this.sectionOffset = value;
            }

            public int CompareTo(DwgFileWriter.SectionPage other)
            {
                // Orders pages by their offset within the section, returning 0 for equal offsets.
                return this.sectionOffset >= other.sectionOffset ? (this.sectionOffset <= other.sectionOffset ? 0 : 1) : -1;
            }
        }

        /// <summary>
        /// A system page such as the section map or the page map. Its id is written first in both
        /// of its headers, and its type stays 2 unless SetPageType is called.
        /// </summary>
        private sealed class PageMap : DwgFileWriter.DwgRecord
        {
            private int id;
            private int pageType = 2;
            private int compressedSize;
            private int uncompressedSize;
            private uint checksum;

            public PageMap(int id)
            {
                this.id = id;
            }

            public uint GetChecksum()
            {
                return this.checksum;
            }

            public void SetChecksum(uint value)
            {
                this.checksum = value;
            }

            public int GetCompressedSize()
            {
                return this.compressedSize;
            }

            public void SetCompressedSize(int value)
            {
                this.compressedSize = value;
            }

            public int GetPageType()
            {
                return this.pageType;
            }

            public void SetPageType(int value)
            {
                this.pageType = value;
            }

            public int GetUncompressedSize()
            {
                return this.uncompressedSize;
            }

            public void SetUncompressedSize(int value)
            {
                this.uncompressedSize = value;
            }

            public int GetId()
            {
                return this.id;
            }

            public void SetId(int value)
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Describes one section while it is built. Its section writer sets the page size and
        /// flags, WriteSection sets the total size and type, and WriteSectionPage adds pages and
        /// counts them.
        /// </summary>
        private sealed class DwgSection
        {
            private int flags;
            private List<DwgFileWriter.SectionPage> pages;
            private int order;
            private string name;
            /// <summary>
            /// Used by every section whose writer does not call SetPageSize. It is a multiple of
            /// 32, as raw pages require.
            /// </summary>
            private int pageSize = 29696;
            private int pageCount;
            private ulong totalSize;
            /// <summary>
            /// WriteSection always replaces this with 1 or 2, depending on whether the section is
            /// compressed.
            /// </summary>
            private int sectionType = 2;

            public DwgSection() {
                this.pages = new List<DwgFileWriter.SectionPage>();
            }

            public DwgSection(string name) {
                this.pages = new List<DwgFileWriter.SectionPage>();
                this.name = name;
            }

            public int GetSectionType()
            {
                return this.sectionType;
            }

            public void SetSectionType(int value)
            {
                this.sectionType = value;
            }

            public int GetFlags()
            {
                return this.flags;
            }

            public void SetFlags(int value)
            {
                this.flags = value;
            }

            public int GetPageSize()
            {
                return this.pageSize;
            }

            public void SetPageSize(int value)
            {
                this.pageSize = value;
            }

            /// <summary>
            /// Returns the name passed to the constructor or to SetName, or null for the unnamed
            /// constructor.
            /// </summary>
            public string GetName2()
            {
                return this.name;
            }

            public void SetName(string value)
            {
                this.name = value;
            }

            public int GetPageCount()
            {
                return this.pageCount;
            }

            public void SetPageCount(int value)
            {
                this.pageCount = value;
            }

            public List<DwgFileWriter.SectionPage> GetPages()
            {
                return this.pages;
            }

            public int GetOrder()
            {
                return this.order;
            }

            public void SetOrder(int value)
            {
                this.order = value;
            }

            public ulong GetTotalSize()
            {
                return this.totalSize;
            }

            public void SetTotalSize(ulong value)
            {
                this.totalSize = value;
            }
        }

        /// <summary>
        /// Fields of the masked header block. revision starts at 1 and the others at zero until
        /// WriteDrawing and WritePageMap set them. BuildEncryptedHeader writes them in its own
        /// order, which differs from the order they are declared in.
        /// </summary>
        private sealed class FileHeader
        {
            private ulong endOffset;
            private uint reserved;
            private ulong objectMapOffset;
            private uint recordCount;
            private uint tableIndex;
            private ulong sectionMapOffset;
            private uint maxHandle;
            private uint lastHandle;
            private uint unused;
            private int headerVersion;
            private int revision = 1;
            private int sectionFlags;
            private int spare;
            private int lastRecordIndex;

            public uint GetReserved()
            {
                return this.reserved;
            }

            public void SetReserved(uint value)
            {
                this.reserved = value;
            }

            public int GetSpare()
            {
                return this.spare;
            }

            public void SetSpare(int value)
            {
                this.spare = value;
            }

            public uint GetUnused()
            {
                return this.unused;
            }

            public void SetUnused(uint value)
            {
                this.unused = value;
            }

            public int GetSectionFlags()
            {
                return this.sectionFlags;
            }

            public void SetSectionFlags(int value)
            {
                this.sectionFlags = value;
            }

            public int GetHeaderVersion()
            {
                return this.headerVersion;
            }

            public void SetHeaderVersion(int value)
            {
                this.headerVersion = value;
            }

            public int GetRevision()
            {
                return this.revision;
            }

            public void SetRevision(int value)
            {
                this.revision = value;
            }

            public ulong GetEndOffset()
            {
                return this.endOffset;
            }

            public void SetEndOffset(ulong value)
            {
                this.endOffset = value;
            }

            public ulong GetObjectMapOffset()
            {
                return this.objectMapOffset;
            }

            public void SetObjectMapOffset(ulong value)
            {
                this.objectMapOffset = value;
            }

            public int GetLastRecordIndex()
            {
                return this.lastRecordIndex;
            }

            public void SetLastRecordIndex(int value)
            {
                this.lastRecordIndex = value;
            }

            public uint GetRecordCount()
            {
                return this.recordCount;
            }

            public void SetRecordCount(uint value)
            {
                this.recordCount = value;
            }

            public uint GetTableIndex()
            {
                return this.tableIndex;
            }

            public void SetTableIndex(uint value)
            {
                this.tableIndex = value;
            }

            public ulong GetSectionMapOffset()
            {
                return this.sectionMapOffset;
            }

            public void SetSectionMapOffset(ulong value)
            {
                this.sectionMapOffset = value;
            }

            public uint GetMaxHandle()
            {
                return this.maxHandle;
            }

            public void SetMaxHandle(uint value)
            {
                this.maxHandle = value;
            }

            public uint GetLastHandle()
            {
                return this.lastHandle;
            }

            public void SetLastHandle(uint value)
            {
                this.lastHandle = value;
            }
        }
    }
}
