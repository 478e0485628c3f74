using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Report;
using RoadBed.Report.Export;
using Xunit;

namespace RoadBed.Tests
{
    public class ProgramReportTests
    {
        static readonly Assembly Program = Assembly.Load("RoadBed");
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static string Text(string rtf) => Regex.Replace(rtf, @"\\u(\d+)\?", m => ((char)int.Parse(m.Groups[1].Value)).ToString());

        [Fact]
        public void EditMenuReportOfACalculationRunReadsBackFromRtf()
        {
            // The run the Edit menu makes (PavementUtilities.ExecuteCalculations): general, then construction. With no
            // layers on the general calculation the construction calculation reports sConstructionNotExist.
            var manager = new CalculationManager();
            manager.AddCalculation("GeneralCalculation", new GeneralCalculation(manager));
            manager.AddCalculation("ConstructionCalculation", (RoadBed.FoundationClasses.Calculation)Activator.CreateInstance(
                Program.GetType("CalculationModel.ConstructionCalculation"), Any, null, new object[] { manager }, null));
            var result = new CalculationResult();
            Assert.False(manager.Execute(result, new[] { "GeneralCalculation", "ConstructionCalculation" }));

            var document = new ReportDocument();
            object report = Activator.CreateInstance(Program.GetType("App.Reports3.CalculationReport"), true);
            report.GetType().GetMethod("WriteDocumentSection").Invoke(report, new object[] { document, result, 65535 });
            string file = Path.GetTempFileName();
            RtfExport.Export(file, document, false);

            string rtf = File.ReadAllText(file, Encoding.Default);
            Assert.StartsWith(@"{\rtf1", rtf);
            string text = Text(rtf);
            Assert.Contains(@"\b" + "sErrorReport", text);
            Assert.Contains("sConstructionNotExist", text);
        }

        [Fact]
        public void ResultsViewListsTheDocumentsCalculations()
        {
            // The frames build the view with the document and their report writer; its rows are what RefreshView rates.
            object document = Program.GetType("Documents2.OdnFileFormat").GetMethod("CreateDocument").Invoke(
                Activator.CreateInstance(Program.GetType("Documents2.OdnFileFormat"), true), null);
            object writer = Activator.CreateInstance(Program.GetType("App.Reports3.CalculationReport"), true);
            var view = (System.Windows.Forms.Control)Activator.CreateInstance(Program.GetType("RoadBedViews.CalculationResultsView"), Any, null, new[] { document, writer }, null);
            var rows = (System.Windows.Forms.ListView)view.GetType().GetField("calculationsListView", Any).GetValue(view);
            Assert.Equal(6, rows.Items.Count);
            Assert.Equal("sDeflectCalculation", rows.Items[0].Text);
            Assert.False(rows.Items[5].Checked);
        }

        [Fact]
        public void TemplateReportBehindRejectInDemoModeFillsTheTemplate()
        {
            // ReportPanel's report button builds CalculationReports8.CalculationReport once RejectInDemoMode lets it
            // (it never does in this build); the builder is called directly here.
            string template = Path.GetTempFileName(), output = Path.GetTempFileName();
            using (var zip = new ZipOutputStream(File.Create(template)))
            {
                foreach (var entry in new[] { new[] { "mimetype", "application/vnd.oasis.opendocument.text" },
                                              new[] { "content.xml", "<doc><p>{{Табл12_Ф}}</p><p>{{Табл14_Ф}}</p><p>{{Value024}}</p></doc>" } })
                {
                    zip.PutNextEntry(new ZipEntry(entry[0]));
                    byte[] data = Encoding.UTF8.GetBytes(entry[1]);
                    zip.Write(data, 0, data.Length);
                }
            }
            var result = new CalculationResult();
            result.AppendValue("Табл12_Ф", true);
            result.AppendValue("Value021", Strips.One);
            result.AppendValue("Value022", StripNumber.First);
            result.AppendValue("Value023", RegionDaysNumber.DaysNumberLess200);
            result.AppendValue("Value024", Category.I);
            result.AppendValue("Value025", RoadBedType.Capital);
            result.AppendValue("Value029", Zone.Zone_II_5);
            result.AppendValue("Value030", TerraType.Type1);
            result.AppendValue("Value031", ReliefType.Plain);
            result.AppendValue("Value032", EarthBedType.Fill);
            result.AppendValue("Value037", ArrangementsType.None);
            result.AppendValue("Value047", CrossRoadType.Splayed);
            result.AppendValue("Value052", ConstructionType.Soft);
            result.AppendValue("Value013", CalculationOptions.None);
            object report = Activator.CreateInstance(Program.GetType("CalculationReports8.CalculationReport"), Any, null, new object[] { result }, null);

            report.GetType().GetMethod("Execute").Invoke(report, new object[] { template, output });

            using (var zip = new ZipFile(output))
            {
                string content = new StreamReader(zip.GetInputStream(zip.GetEntry("content.xml"))).ReadToEnd();
                Assert.Contains("<p>sCalculationDone</p>", content);
                Assert.Contains("<p>sDrainageCalculationFailed</p>", content);
                Assert.DoesNotContain("{{Value024}}", content);
            }
        }

        [Fact]
        public void DrawingBehindThePreviewNoticeHoldsTheLayers()
        {
            // ConstructionEditor3 and FrameDocumentView draw with jj.DrawingExporter before DrawingPreviewForm's demo
            // notice; the exporter is called directly here.
            var drawing = new Elvora.Dwg.Drawing();
            var result = new CalculationResult();
            result.AppendValue("layers1", new List<MaterialParametersLayer> { new MaterialParametersLayer(new RoadBedAsphalt("a") { Name = "Asphalt" }, default(LayerType), 10, 0, 0) });
            result.AppendValue("layers2", new List<MaterialParametersLayer> { new MaterialParametersLayer(new RoadBedStone("s") { Name = "Crushed stone" }, default(LayerType), 25, 0, 0) });
            result.AppendValue("MaxAllowedModul", 250.0);
            result.AppendValue("NeededModul", 210.0);

            Program.GetType("jj.DrawingExporter").GetMethod("Export", Any).Invoke(null, new object[] { drawing, "Variant 1", result });

            var space = drawing.Blocks.ModelSpace;
            var entities = Enumerable.Range(0, space.Count).Select(i => space[i]).ToList();
            var texts = entities.OfType<Elvora.Dwg.Entities.DwgMText>().Select(t => t.Content).ToList();
            Assert.Contains("Variant 1", texts);
            Assert.Contains("Asphalt", texts);
            Assert.Contains("Crushed stone", texts);
            Assert.Contains("10.0", texts);
            Assert.Contains("25.0", texts);
            Assert.True(entities.OfType<Elvora.Dwg.Entities.DwgLine>().Count() >= 4);
        }

        [Fact]
        public void ConstructionTableStartsTheLayerAfterAStabilizedOneBelowBothItsRows()
        {
            // CalculationReports4's construction section: a stabilized layer (value 19) takes two rows of the layer table,
            // its caption and the stabilization note.
            var stabilized = new MaterialParametersLayer(new RoadBedStone("s") { Name = "Stabilized" }, LayerType.Fixed, 20, 0, 1);
            stabilized.AppendValue(19, 1.0);
            var result = new CalculationResult();
            result.AppendValue("s687198", new List<MaterialParametersLayer> {
                new MaterialParametersLayer(new RoadBedAsphalt("a") { Name = "Asphalt" }, LayerType.Fixed, 5, 0, 1),
                stabilized,
                new MaterialParametersLayer(new RoadBedStone("b") { Name = "Sand" }, LayerType.Fixed, 30, 0, 1) });
            var document = new ReportDocument();

            Program.GetType("CalculationReports4.CalculationReportBuilder").GetMethod("AddConstructionCalculationAndResultGOST204", Any)
                .Invoke(null, new object[] { document, result });

            TableNode layerTable = document.Nodes.OfType<TableNode>().Last();
            var names = layerTable.Nodes.Where(c => c.Column == 2 && c.Row > 0).OrderBy(c => c.Row).Select(c => c.Row + " " + c.Text);
            Assert.Equal(new[] { "1 Asphalt", "2 Stabilized", "3 sStabilizedReasonDescription", "4 Sand" }, names);
            Assert.Equal(5, layerTable.RowsCount);
        }

        [Fact]
        public void ResultsViewShowsADocumentWithNoResultYet()
        {
            object document = Program.GetType("Documents2.OdnFileFormat").GetMethod("CreateDocument").Invoke(
                Activator.CreateInstance(Program.GetType("Documents2.OdnFileFormat"), true), null);
            object writer = Activator.CreateInstance(Program.GetType("App.Reports3.CalculationReport"), true);
            var view = (System.Windows.Forms.Control)Activator.CreateInstance(Program.GetType("RoadBedViews.CalculationResultsView"), Any, null, new[] { document, writer }, null);
            view.GetType().GetMethod("ShowResult", Any).Invoke(view, new[] { document, null });
            var criteria = (System.Windows.Forms.ListView)view.GetType().GetField("criteriaListView", Any).GetValue(view);
            Assert.Empty(criteria.Items);
        }
    }
}
