/*
 * Tests for the report library's RTF exporter and its zip template builder. The RTF tests build a
 * ReportDocument of lines and tables and export it to a temp file. They then check either the raw
 * control words or the plain text and formatting that a RichTextBox parses back from it. The
 * template tests write a zip template with SharpZipLib and run a TemplateReportBuilder subclass
 * whose InitalizeValues supplies values and data sets. They then open the output zip and inspect
 * the filled entries.
 */
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using RoadBed.Report;
using RoadBed.Report.Export;
using RoadBed.Report.Templates;
using Xunit;

namespace RoadBed.Tests
{
    public class ReportTests
    {
        static string Unicode(string text)
        {
            var builder = new StringBuilder();
            foreach (char ch in text)
                builder.AppendFormat(@"\u{0:d}?", (int)ch);
            return builder.ToString();
        }

        [Fact]
        public void RtfExportWritesTextAndTable()
        {
            var document = new ReportDocument();
            // The centred bold line is what makes the later checks for \qc, and for \b directly
            // before the escaped title, meaningful.
            document.AddLine("Title", TextAlignment.CenterTop, true);
            TableNode table = document.AddTable();
            table.AddCell(0, 0, "E");
            table.AddCell(0, 1, "120");
            // This cell sits in a second row, so the table has two rows and the export is expected
            // to end exactly two of them with \row.
            table.AddCell(1, 0, 1, 2, "merged");
            string file = Path.GetTempFileName();

            RtfExport.Export(file, document, false);

            // Encoding.Default reads the file in the system ANSI code page, the same way the RTF
            // reader would.
            string rtf = File.ReadAllText(file, Encoding.Default);
            Assert.StartsWith(@"{\rtf1", rtf);
            Assert.EndsWith("}", rtf);
            Assert.Contains(@"\qc", rtf);
            Assert.Contains(@"\b" + Unicode("Title"), rtf);
            Assert.Contains(@"\trowd", rtf);
            Assert.Contains(Unicode("120"), rtf);
            Assert.Contains(Unicode("merged"), rtf);
            // The pattern needs a backslash directly before "row" and a word boundary after it, so
            // \trowd and longer control words are not counted.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(rtf, @"\\row\b").Count);
        }

        [Fact]
        public void RtfExportKeepsEveryWordOfATallCellAndNoFontNameInTheText()
        {
            var document = new ReportDocument();
            document.AddLine("Title");
            TableNode table = document.AddTable();
            table.AddCell(0, 0, 2, 1, "Stone fractionated-crushed 40-80 mm");
            table.AddCell(0, 1, "1");
            table.AddCell(1, 1, "2");
            string file = Path.GetTempFileName();

            RtfExport.Export(file, document, false);

            // Parsing through RichTextBox yields only the visible text: starting with "Title"
            // shows nothing such as a font table leaked into the body, and "40-80 mm" shows the
            // end of the two-row cell survived.
            string text = new System.Windows.Forms.RichTextBox { Rtf = File.ReadAllText(file, Encoding.Default) }.Text;
            Assert.StartsWith("Title", text);
            Assert.Contains("40-80 mm", text);
        }

        /// <summary>
        /// Supplies a single value whose angle brackets must come out escaped in the XML output.
        /// </summary>
        class NameReport : TemplateReportBuilder
        {
            protected override void InitalizeValues()
            {
                DefaultContext.Values.AppendValue("Name", "Road <1>");
            }
        }

        [Fact]
        public void TemplateReportBuilderFillsPlaceholders()
        {
            string template = Path.GetTempFileName(), output = Path.GetTempFileName();
            // Disposing the ZipOutputStream finishes the archive and closes the temp file before
            // Execute opens it.
            using (var zip = new ZipOutputStream(File.Create(template)))
            {
                foreach (var entry in new[] { new[] { "content.xml", "<doc><p>{{Name}}</p><p>{{Other}}</p></doc>" }, new[] { "mimetype", "text" } })
                {
                    zip.PutNextEntry(new ZipEntry(entry[0]));
                    byte[] data = Encoding.UTF8.GetBytes(entry[1]);
                    zip.Write(data, 0, data.Length);
                }
            }

            new NameReport().Execute(template, output);

            using (var zip = new ZipFile(output))
            {
                string content = new StreamReader(zip.GetInputStream(zip.GetEntry("content.xml"))).ReadToEnd();
                // The value lands inside the element with < and > written as entities, so the XML
                // stays well formed.
                Assert.Contains("<p>Road &lt;1&gt;</p>", content);
                // A placeholder with no matching value is left as it was, not blanked.
                Assert.Contains("<p>{{Other}}</p>", content);
                // An entry that is not content.xml is expected to be copied byte for byte.
                Assert.Equal("text", new StreamReader(zip.GetInputStream(zip.GetEntry("mimetype"))).ReadToEnd());
            }
        }

        [Fact]
        public void TemplateReportBuilderOpensNestedTemplate()
        {
            var inner = new MemoryStream();
            // IsStreamOwner is false so disposing the writer finishes the inner archive but leaves
            // the MemoryStream open; inner.Length below would throw on a closed stream.
            using (var zip = new ZipOutputStream(inner) { IsStreamOwner = false })
            {
                zip.PutNextEntry(new ZipEntry("Object1/content.xml"));
                byte[] data = Encoding.UTF8.GetBytes("<doc><p>{{Name}}</p></doc>");
                zip.Write(data, 0, data.Length);
            }
            string template = Path.GetTempFileName(), output = Path.GetTempFileName();
            using (var zip = new ZipOutputStream(File.Create(template)))
            {
                // The inner zip is stored whole as one entry, and the test expects its
                // Object1/content.xml to appear, filled, as an entry of the output.
                zip.PutNextEntry(new ZipEntry("objects.template"));
                zip.Write(inner.ToArray(), 0, (int)inner.Length);
            }

            new NameReport().Execute(template, output);

            using (var zip = new ZipFile(output))
                Assert.Contains("<p>Road &lt;1&gt;</p>", new StreamReader(zip.GetInputStream(zip.GetEntry("Object1/content.xml"))).ReadToEnd());
        }

        [Fact]
        public void RtfExportSwitchesBoldOffForTheCellsAfterABoldCell()
        {
            var document = new ReportDocument();
            TableNode table = document.AddTable();
            // AddCell returns the cell node, so its Bold flag can be set after adding.
            table.AddCell(0, 0, "Head").Bold = true;
            table.AddCell(0, 1, "plain");
            table.AddCell(1, 0, "next");
            table.AddCell(1, 1, "row");
            string file = Path.GetTempFileName();

            RtfExport.Export(file, document, false);

            var box = new System.Windows.Forms.RichTextBox { Rtf = File.ReadAllText(file, Encoding.Default) };
            // SelectionFont reports the formatting of the selected run, which shows whether bold
            // from the first cell carried on into later cells.
            box.Select(box.Text.IndexOf("Head"), 4);
            Assert.True(box.SelectionFont.Bold);
            box.Select(box.Text.IndexOf("next"), 4);
            Assert.False(box.SelectionFont.Bold);
            box.Select(box.Text.IndexOf("row"), 3);
            Assert.False(box.SelectionFont.Bold);
        }

        /// <summary>
        /// Holds one default value, a two-element data set "rows" whose contexts each carry a
        /// Value, and a "layers" table of two rows.
        /// </summary>
        class RowsReport : TemplateReportBuilder
        {
            protected override void InitalizeValues()
            {
                DefaultContext.Values.AppendValue("Name", "Road");
                var first = new Context();
                first.Values.AppendValue("Value", "120");
                var second = new Context();
                second.Values.AppendValue("Value", "250");
                Contexts.Add("rows", new[] { first, second });
                var layers = new SimpleRepeatContainer(new[] { "Layer" }, 2);
                layers.AppendValues("Asphalt");
                layers.AppendValues("Sand");
                DefaultContext.Tables.Add("layers", layers);
            }
        }

        /// <summary>
        /// Takes alternating entry names and contents, so an odd count would index past the end.
        /// The caller must dispose the returned ZipFile.
        /// </summary>
        static ZipFile RowsReportOf(params string[] entries)
        {
            string template = Path.GetTempFileName(), output = Path.GetTempFileName();
            using (var zip = new ZipOutputStream(File.Create(template)))
                for (int i = 0; i < entries.Length; i += 2)
                {
                    zip.PutNextEntry(new ZipEntry(entries[i]));
                    byte[] data = Encoding.UTF8.GetBytes(entries[i + 1]);
                    zip.Write(data, 0, data.Length);
                }
            new RowsReport().Execute(template, output);
            return new ZipFile(output);
        }

        static string Entry(ZipFile zip, string name)
        {
            ZipEntry entry = zip.GetEntry(name);
            // Returns null for a missing entry, so a wrong name fails the Assert.Contains instead
            // of throwing here.
            return entry == null ? null : new StreamReader(zip.GetInputStream(entry)).ReadToEnd();
        }

        [Fact]
        public void TemplateReportBuilderCopiesADocumentLinkedToADataSetOncePerSet()
        {
            // The DocumentEntry ties {{rows}} to the Object1 folder, so the expected output holds
            // one copy per context, named Object1.rows.0 and Object1.rows.1 with a zero-based
            // index. Each copy is filled from its own context: 120 and 250.
            using (ZipFile zip = RowsReportOf(
                "context.xml", "<c xmlns:field=\"urn:f\"><DocumentEntry><field:name>{{rows}}</field:name><field:link>Object1</field:link>" +
                               "<field:type>application/vnd.oasis.opendocument.chart</field:type></DocumentEntry></c>",
                "content.xml", "<doc><p>{{Name}}</p></doc>",
                "Object1/content.xml", "<doc><p>{{Value}}</p></doc>"))
            {
                Assert.Contains("<p>Road</p>", Entry(zip, "content.xml"));
                Assert.Contains("<p>120</p>", Entry(zip, "Object1.rows.0/content.xml"));
                Assert.Contains("<p>250</p>", Entry(zip, "Object1.rows.1/content.xml"));
            }
        }

        [Fact]
        public void TemplateReportBuilderFillsEachCopyOfADataSetSection()
        {
            // The text-box that holds {{rows}} is expected to be repeated once per context, with
            // Value filled in each copy. Its object link is rewritten to that copy's folder, so
            // the second copy points to ./Object1.rows.1.
            using (ZipFile zip = RowsReportOf("content.xml",
                "<doc xmlns:draw=\"urn:d\" xmlns:xlink=\"urn:x\"><draw:text-box><p>{{rows}}</p><p>E = {{Value}}</p><draw:object xlink:href=\"./Object1\"/></draw:text-box></doc>"))
            {
                string content = Entry(zip, "content.xml");
                Assert.Contains("<p>E = 120</p>", content);
                Assert.Contains("<p>E = 250</p>", content);
                Assert.Contains("xlink:href=\"./Object1.rows.1\"", content);
            }
        }

        [Fact]
        public void TemplateReportBuilderRepeatsATableRowPerRowOfItsTable()
        {
            // A row holding only {{layers}} marks the following row for repetition per row of that
            // table, giving one Asphalt row and one Sand row.
            using (ZipFile zip = RowsReportOf("content.xml",
                "<doc xmlns:table=\"urn:t\" xmlns:text=\"urn:p\"><table:table><table:table-row><text:p>{{layers}}</text:p></table:table-row>" +
                "<table:table-row><text:p>{{Layer}}</text:p></table:table-row></table:table></doc>"))
            {
                string content = Entry(zip, "content.xml");
                Assert.Contains(">Asphalt</text:p>", content);
                Assert.Contains(">Sand</text:p>", content);
                // No {{ may remain, so the marker row's placeholder is expected to be consumed as
                // well.
                Assert.DoesNotContain("{{", content);
            }
        }
    }
}
