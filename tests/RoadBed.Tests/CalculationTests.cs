using System.Collections.Generic;
using System.Linq;
using RoadBed.Calculations;
using RoadBed.Calculations.BitumSelector;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Drainage;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Warnings;
using RoadBed.FoundationClasses;
using Xunit;

namespace RoadBed.Tests
{
    public class CalculationTests
    {
        // asphalt layers over 40 cm of average sand on a light clay loam, the way the construction editors build them
        static List<MaterialParametersLayer> Layers(int asphaltCount)
        {
            var list = new List<MaterialParametersLayer>();
            for (int i = 0; i < asphaltCount; i++)
                list.Add(new MaterialParametersLayer(new RoadBedAsphalt("a" + i) { Name = "asphalt" + i }, default(LayerType), 5, 0, 1));
            list.Add(new MaterialParametersLayer(new RoadBedNotLinkedGround("sand") { Name = "sand", GroundType = NotLinkedGroundType.AverageSand }, default(LayerType), 40, 0, 1));
            list.Add(new MaterialParametersLayer(new RoadBedLinkedGround("ground") { Name = "ground", GroundType = LinkedGroundType.LightClayLoam }, default(LayerType), 100, 0, 1));
            return list;
        }

        static CalculationResult Run(string name, DrainageType type, IList<MaterialParametersLayer> layers, out bool ok, string without = null)
        {
            var manager = new CalculationManager();
            var general = new GeneralCalculation(manager);
            manager.AddCalculation("GeneralCalculation", general);
            manager.AddCalculation("PnstDrainageCalculation", new PnstDrainageCalculation(manager));
            manager.AddCalculation("PnstTrenchCalculation", new PnstTrenchCalculation(manager));
            general.AppendValue("Zone", Zone.Zone_II_1);
            general.AppendValue(RoadBedConsts.TERRA_TYPE, TerraType.Type1);
            general.AppendValue("DrainageType", type);
            general.AppendValue("calculationType", CalculationType.RoadBed);
            general.AppendValue(CalculationKeys.AchievedCategory, Category.III);
            general.AppendValue(CalculationKeys.CalculationOptions, default(CalculationOptions));
            general.AppendValue(CalculationKeys.ConstructionOptions, default(ConstructionOptions));
            if (layers != null)
                general.AppendValue("MaterialParameters", layers);
            general.AppendValue(RoadBedConsts.MOUND_ELEVATION, 1.0);
            general.AppendValue(RoadBedConsts.FILTRATION_FACTOR, 5.0);
            general.AppendValue(RoadBedConsts.FILTRATION_LENGTH, 10.0);
            general.AppendValue(RoadBedConsts.TRENCH_WIDTH, 0.6);
            general.AppendValue(RoadBedConsts.PIPE_HEIGHT, 0.3);
            general.AppendValue(RoadBedConsts.PIPE_DIAMETER, 0.1);
            general.AppendValue(RoadBedConsts.DRAINAGE_BLANKET_GRADE, 20.0);
            if (without != null)
                general.RemoveValue(without);
            var result = new CalculationResult();
            ok = manager.Execute(result, new[] { "GeneralCalculation", name });
            return result;
        }

        [Fact]
        public void DrainageLayerCheckFollowsTheTables()
        {
            bool ok;
            var r = Run("PnstDrainageCalculation", DrainageType.Drainage, Layers(1), out ok);
            Assert.True(ok);
            // q = 2 l/m2 for zone II (q_const), Kp 1.5, the rest 1: qr = 2 * 1.5 / 1000
            Assert.Equal(2.0, r.GetValue<double>(RoadBedConsts.DRAINAGE_Q), 6);
            Assert.Equal(0.003, r.GetValue<double>(RoadBedConsts.DRAINAGE_Q_RESULT), 6);
            // z = 0.3 - 0.05 + 9.7 * 0.02 = 0.444; hnas = -0.297 + sqrt(0.088209 + 0.06 - 0.0666)
            Assert.Equal(-0.011327, r.GetValue<double>(RoadBedConsts.DRAINAGE_HNAS), 5);
            Assert.Equal(13.8673, r.GetValue<double>(RoadBedConsts.DRAINAGE_HDR), 3);
            Assert.True(r.GetValue<bool>(RoadBedConsts.DRAINAGE_CALCULATION_DONE));
        }

        [Fact]
        public void TrenchCheckUsesTheUnderdrainFactor()
        {
            bool ok;
            var trench = Run("PnstTrenchCalculation", DrainageType.Trench, Layers(1), out ok);
            Assert.True(ok);
            Assert.Equal(2.4, trench.GetValue<double>(RoadBedConsts.TRENCH_Q), 6);
            Assert.Equal(15.896, trench.GetValue<double>(RoadBedConsts.TRENCH_HDR), 3);
        }

        [Fact]
        public void MissingInputsBecomeErrorsOnTheResult()
        {
            bool ok;
            var r = Run("PnstDrainageCalculation", DrainageType.Drainage, null, out ok);
            Assert.False(ok);
            Assert.Contains("sCalculationErrorConstruction", r.GetErrors());
            r = Run("PnstTrenchCalculation", DrainageType.Trench, Layers(1), out ok, RoadBedConsts.FILTRATION_FACTOR);
            Assert.False(ok);
            Assert.Contains(RoadBedConsts.FILTRATION_FACTOR, r.GetErrors().Single());
        }

        static CalculationResult Warnings(RoadBedType type, Category category, double safety, double q, int asphaltCount)
        {
            var manager = new CalculationManager();
            var general = new GeneralCalculation(manager);
            manager.AddCalculation("GeneralCalculation", general);
            manager.AddCalculation("GostP71404_2024WarningsCalculation", new GostP71404_2024WarningsCalculation(manager));
            general.AppendValue(CalculationKeys.CalculationOptions, CalculationOptions.ShowWarnings);
            general.AppendValue(CalculationKeys.ConstructionOptions, default(ConstructionOptions));
            general.AppendValue(CalculationKeys.Layers, (IList<ConstructionLayer>)new List<ConstructionLayer>(Layers(asphaltCount)));
            general.AppendValue(CalculationKeys.RoadBedType, type);
            general.AppendValue(CalculationKeys.TrafficAccumulation, new Loading("L1") { Q = q, P = 0.6 });
            general.AppendValue(CalculationKeys.AchievedCategory, category);
            general.AppendValue(CalculationKeys.AchievedSafetyFactor, safety);
            general.AppendValue(CalculationKeys.LentaConstructionWear, 1.0);
            var result = new CalculationResult();
            Assert.True(manager.Execute(result, new[] { "GeneralCalculation", "GostP71404_2024WarningsCalculation" }));
            return result;
        }

        [Fact]
        public void WarningsFollowPavementTypeCategoryAndSafetyFactor()
        {
            var capital = Warnings(RoadBedType.Capital, Category.II, 0.90, 55, 2);
            Assert.Contains("sCalculationWarningCategorySafetyMismatch", capital.GetWarnings());
            Assert.Contains("sCalculationGostP71404_2024AsphaltVSOLayer", capital.GetWarnings());
            // a transitional pavement of category V expects 0.65
            var transitional = Warnings(RoadBedType.Transitional, Category.V, 0.90, 60, 1);
            Assert.Contains("sCalculationWarningCategorySafetyMismatch", transitional.GetWarnings());
            Assert.DoesNotContain("sCalculationWarningCategorySafetyMismatch", Warnings(RoadBedType.Transitional, Category.V, 0.65, 60, 1).GetWarnings());
        }

        [Fact]
        public void BitumenSelectionGradesTheSurfaceLayerFromTheStation()
        {
            var layers = new List<ConstructionLayer> {
                new ConstructionLayer(new RoadBedAsphalt("a1"), LayerType.Fixed, 5, 0, 1),
                new ConstructionLayer(new RoadBedAsphalt("a2"), LayerType.Fixed, 8, 0, 1),
                new ConstructionLayer(new RoadBedStone("s1"), LayerType.Fixed, 20, 0, 1) };
            var station = BitumSelectCalculation.MetheoItems[0];   // T98 54.3, TM98 -39.4
            var r = new BitumSelectCalculation().Calculate(null, 0, 0, TrafficSpeed.Greater70, SafetyPercent.Percent98, layers, station, false);
            var items = r.GetValue<IList<BitumSelectCalculation.CalculationItem>>("rItems");
            Assert.Equal(2, items.Count);
            Assert.Equal(5.0, items[1].H);
            Assert.Equal(54.3, items[0].Tmax, 6);
            // the first grade step at or above 54.3 is 58, the warmest low step at or below -39.4 is -40
            Assert.Equal(58.0, items[0].XGost58400_2_2019);
            Assert.Equal(-40.0, items[0].YGost58400_2_2019);
            Assert.Equal(93.7, items[0].Gost58400_2_Summ, 6);
            Assert.True(new BitumSelectCalculation().Calculate(null, 0, 0, TrafficSpeed.Greater70, SafetyPercent.Percent98, null, station, false).HasErrors);
            // a station's 98% minimum lies in the low grade stored for it
            var ridge = BitumSelectCalculation.MetheoItems.First(m => m.Name == "WHARETOA  KINLOCH RIDGE");
            r = new BitumSelectCalculation().Calculate(null, 0, 0, TrafficSpeed.Greater70, SafetyPercent.Percent98, layers, ridge, false);
            Assert.Equal(-ridge.PG98_2, r.GetValue<IList<BitumSelectCalculation.CalculationItem>>("rItems")[0].YGost58400_2_2019);
        }

        [Fact]
        public void ConstructionTypedInComesBackThroughTheResult()
        {
            var asphalt = new RoadBedAsphalt("a") { Name = "Asphalt A", Ebend = 4500 };
            var stone = new RoadBedStone("s") { Name = "Crushed stone", StoneType = StoneType.Stone, Ebend = 350 };
            var sand = new RoadBedNotLinkedGround("n") { Name = "Sand", GroundType = NotLinkedGroundType.AverageSand };
            var ground = new RoadBedLinkedGround("g") { Name = "Loam", GroundType = LinkedGroundType.LightLoam };
            var layers = new List<ConstructionLayer>
            {
                new ConstructionLayer(asphalt, LayerType.Fixed, 3, 100, 1),
                new ConstructionLayer(stone, LayerType.Variable, 10, 40, 1),
                new ConstructionLayer(sand, LayerType.Variable, 30, 10, 1),
                new ConstructionLayer(ground, LayerType.Variable, 0, 0, 1),
            };
            var manager = new CalculationManager();
            manager.AddCalculation("GeneralCalculation", new GeneralCalculation(manager));
            manager.AddCalculation("Warnings", new GostP71404_2024WarningsCalculation(manager));
            var general = (GeneralCalculation)manager.GetCalculation("GeneralCalculation");
            general.AppendValue("Layers", layers);
            general.AppendValue("Loading", new Loading("l") { Name = "A1", Q = 60, P = 0.6 });
            general.AppendValue("CalculationOptions", CalculationOptions.ShowWarnings);
            general.AppendValue("ConstructionOptions", ConstructionOptions.None);
            general.AppendValue("RoadBedType", RoadBedType.Capital);
            general.AppendValue("Category", Category.II);
            general.AppendValue("SafetyFactor", 0.95);
            var result = new CalculationResult();

            Assert.True(manager.Execute(result, new[] { "GeneralCalculation", "Warnings" }));

            IList<ConstructionLayer> back;
            Assert.True(result.TryGetValue(CalculationKeys.Layers, out back));
            Assert.Equal(new[] { "Asphalt A", "Crushed stone", "Sand", "Loam" }, back.Select(l => l.Caption));
            Assert.Equal(60, result.GetValue<Loading>(CalculationKeys.TrafficAccumulation).Q);
            var warnings = result.GetWarnings().ToList();
            Assert.Contains("sCalculationWarningAsphaltHeightLessMinimal", warnings);
            Assert.Contains("sCalculationWarningStoneHeightLessMinimal", warnings);
            Assert.DoesNotContain("sCalculationWarningCategorySafetyMismatch", warnings);
        }

        [Fact]
        public void WaterAccumulationFactorReadsFallingGradesByTheirSize()
        {
            var factor = typeof(DrainingCalculation).GetMethod("WaterAccumulationFactor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // grades -10 above and -20 below: i = 10 / 20 = 0.5, q = 0.02 * 20 / 1 = 0.4, table 22 row 0.40 column 0.5
            Assert.Equal(1.32, (double)factor.Invoke(null, new object[] { -10.0, -20.0, 0.02, 0.0, 1.0 }), 6);
        }

        [Fact]
        public void MediumSandBlanketIsNoThinnerOnAFlatterGrade()
        {
            var height = typeof(DrainingCalculation).GetMethod("DrainageBlanketHeight", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // q / Kf = 0.042 / 20 = 0.0021 (table 23b row 0.0021), grades 30 and 20 per mille
            double steeper = (double)height.Invoke(null, new object[] { 0.042, 20.0, 30.0 });
            double flatter = (double)height.Invoke(null, new object[] { 0.042, 20.0, 20.0 });
            Assert.True(flatter >= steeper, flatter + " < " + steeper);
        }

        [Fact]
        public void BlanketHeightReadsEveryRatioRow()
        {
            var height = typeof(DrainingCalculation).GetMethod("DrainageBlanketHeight", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // medium sand (Kf 20): ratio 0.0009, grade 50 per mille is table 23b's first cell, 0
            Assert.Equal(0.0, (double)height.Invoke(null, new object[] { 0.018, 20.0, 50.0 }), 6);
            // coarse sand (Kf 10): ratio 0.005, grade 20 per mille lies halfway between 0.04 (0.004) and 0.08 (0.006)
            Assert.Equal(0.06, (double)height.Invoke(null, new object[] { 0.05, 10.0, 20.0 }), 6);
        }
    }
}
