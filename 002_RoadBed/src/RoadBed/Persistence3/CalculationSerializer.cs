/*
 * Converts a calculation session variant to and from a ConfigNode tree. LoadFromDocument and
 * SaveToDocument are the entry points. Each one handles four things: the general-calculation
 * key/value store (only when the variant has one), the enabled flag of every calculation, the
 * reinforcement groups held in the variant's settings, and three session scalars. The general info
 * is a long run of optional entries, each copied between a named node value and a differently
 * named calculation key, with enums stored as integers. Strength intensity values can be loaded
 * from three node layouts; one of them is rebuilt from the two static tables set up in the static
 * constructor.
 */
using App.Serialization.ReductionFactors;
using App.Tree;
using CalculationModel;
using Calculations.Variants;
using Documents3;
using LayerSolver;
using LoadingDocuments;
using MaterialDocuments;
using ReinforcementGroups;
using ReinforcementItems;
using ReinforcementLists;
using RoadBed.Calculations.BitumSelector;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using Serialization;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.Persistence3
{
    /// <summary>
    /// Serializer for a whole session variant. Other code uses the shared Instance rather than
    /// creating new ones.
    /// </summary>
    internal class CalculationSerializer : DocumentMapper<CalculationSessionVariant>
    {
        /// <summary>
        /// Thirteen resource strings used as the names of strength intensity values when they are
        /// rebuilt from the "StrengthIntensityValues" layout. The position in this array matches
        /// the column in VALUABLE_STRENGTH_INTENSIVE_VALUES.
        /// </summary>
        private static readonly string[] VALUABLE_STRENGTH_INTENSIVES;
        /// <summary>
        /// Singleton instance, created in the static constructor before the tables are filled.
        /// </summary>
        public static readonly CalculationSerializer Instance;
        /// <summary>
        /// Two rows of thirteen coefficients. LoadGeneralInfo picks row 0 when the loading's handle
        /// is "Type1" and row 1 otherwise, then reads one column per IntensityValue child, in
        /// order.
        /// </summary>
        private static readonly double[,] VALUABLE_STRENGTH_INTENSIVE_VALUES;

        #region methods

        //Static Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CalculationSerializer()
        {
            // The two tables below must stay the same length. LoadGeneralInfo uses one counter to
            // index both of them.
            Instance = new CalculationSerializer();
            VALUABLE_STRENGTH_INTENSIVES = new string[]
            {
                Resources.sPnstAuto1, Resources.sPnstAuto2, Resources.sPnstAuto3, Resources.sPnstAuto4,
                Resources.sPnstAuto5, Resources.sPnstAuto6, Resources.sPnstAuto7, Resources.sPnstAuto8,
                Resources.sPnstAuto9, Resources.sPnstAuto10, Resources.sPnstAuto11, Resources.sPnstAuto12,
                Resources.sPnstAuto13
            };
            // Row 0 and row 1 correspond to the "StrengthIntensityType1" and
            // "StrengthIntensityType2" names that LoadGeneralInfo assigns.
            VALUABLE_STRENGTH_INTENSIVE_VALUES = new double[,]
            {
                { 0.01, 0.6, 2.49, 3.62, 1.81, 2.15, 2.39, 4.13, 6.48, 4.7, 7.94, 8.47, 0.75 },
                { 0.02, 1.11, 3.18, 4.41, 2.98, 4.03, 3.62, 5.56, 7.42, 6.15, 8.93, 9.94, 1.46 }
            };
        }

        /// <summary>
        /// Restores a variant from a node written by SaveToDocument. Children are looked up by
        /// name, so the order in which they were saved does not matter here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadFromDocument(ConfigNode node, CalculationSessionVariant variant)
        {
            // Without a general calculation the whole general-info block is skipped, and any
            // values under the node stay unread.
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(variant);
            if (calculation != null)
                this.LoadGeneralInfo(calculation, node);
            // The reinforcement groups are always cleared and reloaded. If the child is missing,
            // LoadPavementConstruction still leaves one default group.
            this.LoadPavementConstruction(node.FindChild("PavementConstructionVariants"), variant.GetSettings());
            this.LoadCalculations(node.FindChild("SingleCalculation"), variant.Calculations);
            // Missing session scalars fall back to defaults: calculation 0, revision 0, and locked
            // = true. The locked flag is read from the key "DataChanged".
            variant.CurrentCalculation = node.GetInt("ActiveCalcNumber", 0);
            variant.SetRevision(node.GetInt("ActiveVarianNumber", 0));
            variant.SetLocked(node.GetBool("DataChanged", true));
        }

        /// <summary>
        /// Writes the variant in the layout that LoadFromDocument reads back. Each key name used
        /// here must match the one used there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveToDocument(ConfigNode node, CalculationSessionVariant variant)
        {
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(variant);
            if (calculation != null)
                this.SaveGeneralInfo(calculation, node);
            // Both children are added even when they end up empty, so a load always finds them.
            this.SaveCalculations(node.AddChild("SingleCalculation"), variant.Calculations);
            this.SavePavementConstruction(node.AddChild("PavementConstructionVariants"), variant.GetSettings());
            // The revision goes under "ActiveVarianNumber" and the locked flag under
            // "DataChanged". These are the keys LoadFromDocument reads, so the spelling must stay
            // as it is on both sides.
            node.AddInt("ActiveCalcNumber", variant.CurrentCalculation);
            node.AddInt("ActiveVarianNumber", variant.GetRevision());
            node.AddBool("DataChanged", variant.GetLocked());
        }

        /// <summary>
        /// Sets each calculation's enabled flag from a boolean stored under that calculation's
        /// name. A name missing from the node disables that calculation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCalculations(ConfigNode node, CalculationCollection calculations)
        {
            // When the whole node is absent, every calculation keeps its current enabled state
            // instead of being disabled.
            if (node != null)
            {
                for (int i = 0; i < calculations.GetCount(); i++)
                {
                    CalculationCollection.CalculationGroup calculation = calculations.GetCalculation(i);
                    // The flag is looked up by name rather than by position, so reordering
                    // calculations in the collection does not mismatch saved flags.
                    calculation.SetEnabled(node.GetBool(calculations.GetCalculationName(i), false));
                }
            }
        }

        /// <summary>
        /// Writes one boolean per calculation, keyed by its name. Two calculations with the same
        /// name would write duplicate keys, and on load both would get whichever value the node
        /// lookup returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveCalculations(ConfigNode node, CalculationCollection calculations)
        {
            for (int i = 0; i < calculations.GetCount(); i++)
            {
                CalculationCollection.CalculationGroup calculation = calculations.GetCalculation(i);
                // The key is the calculation name, not its index. This matches the lookup in
                // LoadCalculations.
                node.AddBool(calculations.GetCalculationName(i), calculation.IsEnabled());
            }
        }

        /// <summary>
        /// Rebuilds the general calculation's key/value store from the node. Most entries are
        /// appended only when the node holds them, so keys absent from the file stay absent after
        /// the load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadGeneralInfo(GeneralCalculation calculation, ConfigNode node)
        {
            // Clearing first keeps values from a previously loaded document from surviving into
            // this one.
            calculation.Clear();
            calculation.AppendValue("designId", node.GetString("Code", string.Empty));
            calculation.AppendValue("StreetName", node.GetString("Name", string.Empty));

            // Enum values are stored as plain integers and cast back without any range check. An
            // integer that is not a defined member still becomes that enum value.
            int? intValue = node.GetNullableInt("Options");
            if (intValue.HasValue)
                calculation.AppendValue("CalculationOptions", (CalculationOptions)intValue.Value);
            intValue = node.GetNullableInt("ConstructionOptions");
            if (intValue.HasValue)
                calculation.AppendValue("ConstructionOptions", (ConstructionOptions)intValue.Value);
            // Unlike the other entries, calculationType is always present after a load. A missing
            // value becomes default(CalculationType).
            intValue = node.GetNullableInt("CalculationType");
            if (intValue.HasValue)
                calculation.AppendValue("calculationType", (CalculationType)intValue.Value);
            else
                calculation.AppendValue("calculationType", default(CalculationType));
            intValue = node.GetNullableInt("ClimaticZone");
            if (intValue.HasValue)
                calculation.AppendValue("roadAgroClimaticZoneNumber", (Zone)intValue.Value);
            intValue = node.GetNullableInt("ClimaticZone10");
            if (intValue.HasValue)
                calculation.AppendValue("roadWetZoneNumber", (TerraType)intValue.Value);
            intValue = node.GetNullableInt("SoilType");
            if (intValue.HasValue)
                calculation.AppendValue("subGradeSoilSortNumber", (TerraType)intValue.Value);
            intValue = node.GetNullableInt("GroundType");
            if (intValue.HasValue)
                calculation.AppendValue("hydrologicalCharacteristic", (ReliefType)intValue.Value);

            // Several entries mix types. DaysMarch, for example, is an int cast to
            // RegionDaysNumber, while the two neighbouring day values stay doubles.
            double? doubleValue = node.GetNullableDouble("DaysActualDate");
            if (doubleValue.HasValue)
                calculation.AppendValue("daysAfterFreezingOrHarvestingCanSetActualDate", doubleValue.Value);
            doubleValue = node.GetNullableDouble("DaysBoundDate");
            if (doubleValue.HasValue)
                calculation.AppendValue("daysOfSnowRelegationCourseInSpringCanSetTimeBoundary", doubleValue.Value);
            intValue = node.GetNullableInt("DaysMarch");
            if (intValue.HasValue)
                calculation.AppendValue("daysOfSnowRelegationCourseInSpring", (RegionDaysNumber)intValue.Value);
            doubleValue = node.GetNullableDouble("TempMarch");
            if (doubleValue.HasValue)
                calculation.AppendValue("currentMonthAverageTemperature", doubleValue.Value);
            // Node keys and calculation keys are named differently throughout. For example,
            // "CurrentCategory" maps to "CurrentCategory" but "LanesNumber" maps to a Strips
            // value.
            intValue = node.GetNullableInt("CurrentCategory");
            if (intValue.HasValue)
                calculation.AppendValue("CurrentCategory", (Category)intValue.Value);
            intValue = node.GetNullableInt("LanesNumber");
            if (intValue.HasValue)
                calculation.AppendValue("LanesNumber", (Strips)intValue.Value);
            intValue = node.GetNullableInt("CarriageVariant");
            if (intValue.HasValue)
                calculation.AppendValue("carriagewayTypeNumberTransportEngineering", (RoadBedType)intValue.Value);
            doubleValue = node.GetNullableDouble("CarriageWidth");
            if (doubleValue.HasValue)
                calculation.AppendValue("roadBedWidth", doubleValue.Value);
            intValue = node.GetNullableInt("EarthVariant");
            if (intValue.HasValue)
                calculation.AppendValue("", (EarthBedType)intValue.Value);
            doubleValue = node.GetNullableDouble("EarthWidth");
            if (doubleValue.HasValue)
                calculation.AppendValue("earthBedWidth", doubleValue.Value);
            doubleValue = node.GetNullableDouble("SlopeEmbankment");
            if (doubleValue.HasValue)
                calculation.AppendValue("roadEmbankmentSlope", doubleValue.Value);
            intValue = node.GetNullableInt("CompactionFactor");
            if (intValue.HasValue)
                calculation.AppendValue("compactionFactor", (CompactionFactor)intValue.Value);
            doubleValue = node.GetNullableDouble("PlotedCoeff");
            if (doubleValue.HasValue)
                calculation.AppendValue("plotedCoeff", doubleValue.Value);
            doubleValue = node.GetNullableDouble("SlopeHill");
            if (doubleValue.HasValue)
                calculation.AppendValue("sidesCuttingSlope", doubleValue.Value);
            // Boolean entries use the nullable reader too, so a missing flag leaves the key unset
            // instead of storing false.
            bool? boolValue = node.GetNullableBool("RigidSlopeHill");
            if (boolValue.HasValue)
                calculation.AppendValue("rigidLowSlopeCuttingSidesModulus", boolValue.Value);
            doubleValue = node.GetNullableDouble("Scara");
            if (doubleValue.HasValue)
                calculation.AppendValue("crossFallRatio", doubleValue.Value);
            doubleValue = node.GetNullableDouble("Evenness");
            if (doubleValue.HasValue)
                calculation.AppendValue("evennessValue", doubleValue.Value);
            doubleValue = node.GetNullableDouble("Traffic");
            if (doubleValue.HasValue)
                calculation.AppendValue("currentForecastIntensityAverageDailyTraffic", doubleValue.Value);
            doubleValue = node.GetNullableDouble("LifePeriod");
            if (doubleValue.HasValue)
                calculation.AppendValue("ufcServiceLifeYear", doubleValue.Value);

            // The loading is kept in a local variable because the strength intensity block below
            // depends on it. That is why the loading must be read before that block.
            Loading loading = null;
            // IsEmpty guards the FindChild call, so loadingNode is expected to exist inside this
            // branch.
            if (!node.IsEmpty("LoadingData"))
            {
                ConfigNode loadingNode = node.FindChild("LoadingData");
                // The Loading is created with the name stored in its own node, and
                // LoadingSerializer then fills in the rest from that same node.
                loading = new Loading(loadingNode.GetString("Name", string.Empty));
                LoadingListSerializer.LoadingSerializer.Instance.LoadFromDocument(loadingNode, loading);
                calculation.AppendValue("loading", loading);
            }
            // The loading option is independent of the loading node. It is read even when there is
            // no loading data.
            intValue = node.GetNullableInt("LoadingOption");
            if (intValue.HasValue)
                calculation.AppendValue("loadingOption", (LoadingOptions)intValue.Value);
            doubleValue = node.GetNullableDouble("SoilReliefCoef");
            if (doubleValue.HasValue)
                calculation.AppendValue("soilReliefSeasonalityCoefficient", doubleValue.Value);
            doubleValue = node.GetNullableDouble("MinElasticMod");
            if (doubleValue.HasValue)
                calculation.AppendValue("moduleReductionFactorFound", doubleValue.Value);
            doubleValue = node.GetNullableDouble("AreaReductionSpringCoefficient");
            if (doubleValue.HasValue)
                calculation.AppendValue("areaReductionSpringCoefficient", doubleValue.Value);
            doubleValue = node.GetNullableDouble("AreaReductionRoadbedCoefficient");
            if (doubleValue.HasValue)
                calculation.AppendValue("areaReductionRoadbedCoefficient", doubleValue.Value);
            doubleValue = node.GetNullableDouble("TrafficGrowth");
            if (doubleValue.HasValue)
                calculation.AppendValue("trafficGrowthCoefficient", doubleValue.Value);
            // These three integers are stored without any cast, as raw int values under their
            // calculation keys.
            intValue = node.GetNullableInt("CalcType");
            if (intValue.HasValue)
                calculation.AppendValue("calcType", intValue.Value);
            intValue = node.GetNullableInt("RegSoilsNumber");
            if (intValue.HasValue)
                calculation.AppendValue("raschetVarRegSoilsNumber", intValue.Value);
            intValue = node.GetNullableInt("RegSuperPaveViewNumber");
            if (intValue.HasValue)
                calculation.AppendValue("raschetVarRegSuperPaveViewNumber", intValue.Value);

            // The name read here is overridden below when intensities are rebuilt from
            // "StrengthIntensityValues".
            string intensity = node.GetString("ValuableStrengthIntensity", string.Empty);
            List<IntensityValue> intensityValues = new List<IntensityValue>();
            // Three layouts are accepted. "IntensityValues" wins when present. Otherwise
            // "ReduceFactors", which SaveGeneralInfo writes, is read, and
            // "StrengthIntensityValues" replaces that result when a loading exists.
            if (node.IsEmpty("IntensityValues"))
            {
                // Each IntensityValue child under "ReduceFactors" carries a name, a nested
                // ReductionFactor node and a value. The value defaults to 0 when missing.
                if (!node.IsEmpty("ReduceFactors"))
                {
                    foreach (ConfigNode child in node.FindChild("ReduceFactors").Children)
                    {
                        // Children with other names are skipped. The comparison ignores case, so
                        // "intensityvalue" also matches.
                        if (child.Name.Equals("IntensityValue", StringComparison.InvariantCultureIgnoreCase))
                        {
                            ReductionFactor factor = new ReductionFactor();
                            ReductionFactorSerializer.Instance.LoadFromDocument(child.FindChild("ReductionFactor"), factor);
                            intensityValues.Add(new IntensityValue(child.GetString("Name", string.Empty), factor, child.GetDouble("Value", 0d)));
                        }
                    }
                }
                // This layout needs the loading, because the loading's handle selects the
                // coefficient row. Without a loading, the "StrengthIntensityValues" node is
                // ignored.
                if (loading != null && !node.IsEmpty("StrengthIntensityValues"))
                {
                    // Anything read from "ReduceFactors" is discarded, so this layout fully
                    // replaces it.
                    intensityValues.Clear();
                    int row;
                    // Example: a loading whose handle is "Type1" gives row 0 and the name
                    // "StrengthIntensityType1". Any other handle gives row 1 and the name
                    // "StrengthIntensityType2".
                    if (((HandledObject)loading).Handle.Equals("Type1"))
                    {
                        intensity = "StrengthIntensityType1";
                        row = 0;
                    }
                    else
                    {
                        intensity = "StrengthIntensityType2";
                        row = 1;
                    }
                    // The index advances only on matching children, so the Nth IntensityValue
                    // child takes the Nth name and column. More than thirteen matching children
                    // makes the array access throw IndexOutOfRangeException.
                    int index = 0;
                    foreach (ConfigNode child in node.FindChild("StrengthIntensityValues").Children)
                    {
                        if (child.Name.Equals("IntensityValue", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Example: with row 0, the third matching child whose Value is 5
                            // becomes an IntensityValue built from
                            // VALUABLE_STRENGTH_INTENSIVES[2], 2.49 and 5.
                            intensityValues.Add(new IntensityValue(VALUABLE_STRENGTH_INTENSIVES[index], VALUABLE_STRENGTH_INTENSIVE_VALUES[row, index], child.GetDouble("Value", 0d)));
                            index++;
                        }
                    }
                }
                // valuableStrengthIntensity is appended in both branches. In this branch it may be
                // the override chosen above.
                calculation.AppendValue("valuableStrengthIntensity", intensity);
            }
            else
            {
                // In the "IntensityValues" layout the stored intensity name is kept as read, with
                // no override.
                calculation.AppendValue("valuableStrengthIntensity", intensity);
                foreach (ConfigNode child in node.FindChild("IntensityValues").Children)
                {
                    if (child.Name.Equals("IntensityValue", StringComparison.InvariantCultureIgnoreCase))
                    {
                        ReductionFactor factor = new ReductionFactor();
                        ReductionFactorSerializer.Instance.LoadFromDocument(child.FindChild("ReductionFactor"), factor);
                        intensityValues.Add(new IntensityValue(child.GetString("Name", string.Empty), factor, child.GetDouble("Value", 0d)));
                    }
                }
            }
            // An empty list leaves the key unset rather than storing an empty array.
            if (intensityValues.Count > 0)
                calculation.AppendValue("strengthIntensityValues", intensityValues.ToArray());

            // From here on, the remaining scalar entries follow the same pattern: a value is
            // copied only if present.
            intValue = node.GetNullableInt("InterestCarCoef");
            if (intValue.HasValue)
                calculation.AppendValue("interestCarCountingCoefficient", intValue.Value);
            intValue = node.GetNullableInt("BitumSafety");
            if (intValue.HasValue)
                calculation.AppendValue("bitumenSelectPercentOfSafety", (SafetyPercent)intValue.Value);
            intValue = node.GetNullableInt("BitumTrafficSpeed");
            if (intValue.HasValue)
                calculation.AppendValue("bitumenSelectTrafficRate", (TrafficSpeed)intValue.Value);
            boolValue = node.GetNullableBool("RuleContour");
            if (boolValue.HasValue)
                calculation.AppendValue("ioContourDrainage", boolValue.Value);
            doubleValue = node.GetNullableDouble("ValuableStrengthIntensityCoef");
            if (doubleValue.HasValue)
                calculation.AppendValue("valuableStrengthIntensityCoef", doubleValue.Value);
            intValue = node.GetNullableInt("DrainageType");
            if (intValue.HasValue)
                calculation.AppendValue("DrainageType", (DrainageType)intValue.Value);
            doubleValue = node.GetNullableDouble("DrainageDistance");
            if (doubleValue.HasValue)
                calculation.AppendValue("DrainageDistance", doubleValue.Value);
            doubleValue = node.GetNullableDouble("DrainageStep");
            if (doubleValue.HasValue)
                calculation.AppendValue("DrainageStep", doubleValue.Value);
            doubleValue = node.GetNullableDouble("TrenchSideSlope");
            if (doubleValue.HasValue)
                calculation.AppendValue("TrenchSideSlope", doubleValue.Value);
            doubleValue = node.GetNullableDouble("TrenchBedWidth");
            if (doubleValue.HasValue)
                calculation.AppendValue("TrenchBedWidth", doubleValue.Value);
            intValue = node.GetNullableInt("RegimenType");
            if (intValue.HasValue)
                calculation.AppendValue("RegimenType", (ArrangementsType)intValue.Value);
            doubleValue = node.GetNullableDouble("RegimenRoadBedWidth");
            if (doubleValue.HasValue)
                calculation.AppendValue("RegimenRoadBedWidth", doubleValue.Value);
            doubleValue = node.GetNullableDouble("WaterHeightNormal");
            if (doubleValue.HasValue)
                calculation.AppendValue("WaterHeightNormal", doubleValue.Value);
            doubleValue = node.GetNullableDouble("FillSand");
            if (doubleValue.HasValue)
                calculation.AppendValue("FillSand", doubleValue.Value);
            intValue = node.GetNullableInt("CrossingType");
            if (intValue.HasValue)
                calculation.AppendValue("CrossingType", (CrossRoadType)intValue.Value);
            doubleValue = node.GetNullableDouble("CrossingPoolHeight");
            if (doubleValue.HasValue)
                calculation.AppendValue("CrossingPoolHeight", doubleValue.Value);
            doubleValue = node.GetNullableDouble("CrossingPipeSectionForm");
            if (doubleValue.HasValue)
                calculation.AppendValue("CrossingPipeSectionForm", doubleValue.Value);
            doubleValue = node.GetNullableDouble("CrossingPipeDiameter");
            if (doubleValue.HasValue)
                calculation.AppendValue("CrossingPipeDiameter", doubleValue.Value);
            doubleValue = node.GetNullableDouble("CrossingRoadBedHeight");
            if (doubleValue.HasValue)
                calculation.AppendValue("CrossingRoadBedHeight", doubleValue.Value);
            doubleValue = node.GetNullableDouble("CrossingDischardgeInterval");
            if (doubleValue.HasValue)
                calculation.AppendValue("CrossingDischardgeInterval", doubleValue.Value);
            // CrossingDesignAssignmentRegimen is always appended, and defaults to true when the
            // node lacks it.
            calculation.AppendValue("CrossingDesignAssignmentRegimen", node.GetBool("CrossingDesignAssignmentRegimen", true));

            // Every child of "ConstructionLayers" is read as a layer, whatever its name.
            // SaveGeneralInfo names them "ConstructionLayer".
            if (!node.IsEmpty("ConstructionLayers"))
            {
                List<ConstructionLayer> layers = new List<ConstructionLayer>();
                // Each layer node holds a nested Material node, the layer type as an enum name,
                // and three numbers that default to 0.
                foreach (ConfigNode layerNode in node.FindChild("ConstructionLayers").Children)
                {
                    Material material = MaterialListSerializer.LoadMaterial(layerNode.FindChild("Material"));
                    // Layer types are stored by member name, not by integer. Renaming a LayerType
                    // member changes what old files parse to.
                    LayerType layerType = VersionedSerializer.ParseEnum<LayerType>(layerNode.GetString("MaterialType", string.Empty), default(LayerType));
                    layers.Add(new ConstructionLayer(material, layerType, layerNode.GetDouble("Height", 0d), layerNode.GetDouble("Price", 0d), layerNode.GetDouble("AgeFactor", 0d)));
                }
                // A present but childless node leaves the key unset.
                if (layers.Count > 0)
                    calculation.AppendValue("DesignAssignmentRegimen", layers);
            }
        }

        /// <summary>
        /// Writes every general-calculation entry that is present, each one under the node key that
        /// LoadGeneralInfo reads. A missing entry writes nothing, so a load leaves that key unset
        /// too (except calculationType and CrossingDesignAssignmentRegimen, which get defaults).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveGeneralInfo(GeneralCalculation calculation, ConfigNode node)
        {
            // Locals are declared up front and reused across entries. For example, value, num, str
            // and flag each carry several unrelated entries in turn.
            string str;
            double value;
            bool flag;
            int num;
            CalculationType calculationType;
            CalculationOptions calculationOptions;
            ConstructionOptions constructionOptions;
            Zone zone;
            TerraType terraType;
            ReliefType reliefType;
            RegionDaysNumber regionDaysNumber;
            Category category;
            Strips strips;
            RoadBedType roadBedType;
            EarthBedType earthBedType;
            CompactionFactor compactionFactor;
            SafetyPercent safetyPercent;
            TrafficSpeed trafficSpeed;
            Loading loadingFromFile;
            LoadingOptions loadingOptions;
            IList<IntensityValue> list;
            ConfigNode element3;
            ConfigNode element5;
            DrainageType drainageType;
            ArrangementsType arrangementsType;
            CrossRoadType crossRoadType;
            int num3;
            IList<ConstructionLayer> list3;
            ConfigNode element6;
            ConfigNode element7;
            // append is true when the key is missing. Each "if (!append)" therefore writes only
            // entries the calculation holds.
            bool append = !calculation.TryGetValue<string>("designId", out str);
            if (!append)
                node.AddString("Code", str);
            append = !calculation.TryGetValue<string>("StreetName", out str);
            if (!append)
                node.AddString("Name", str);
            append = !calculation.TryGetValue<CalculationType>("calculationType", out calculationType);
            if (!append)
                node.AddInt("CalculationType", (int)calculationType);
            append = !calculation.TryGetValue<CalculationOptions>("CalculationOptions", out calculationOptions);
            if (!append)
                node.AddInt("Options", (int)calculationOptions);
            append = !calculation.TryGetValue<ConstructionOptions>("ConstructionOptions", out constructionOptions);
            if (!append)
                node.AddInt("ConstructionOptions", (int)constructionOptions);
            append = !calculation.TryGetValue<Zone>("roadAgroClimaticZoneNumber", out zone);
            if (!append)
                node.AddInt("ClimaticZone", (int)zone);
            // roadWetZoneNumber and subGradeSoilSortNumber are both TerraType values, written
            // under "ClimaticZone10" and "SoilType".
            append = !calculation.TryGetValue<TerraType>("roadWetZoneNumber", out terraType);
            if (!append)
                node.AddInt("ClimaticZone10", (int)terraType);
            append = !calculation.TryGetValue<TerraType>("subGradeSoilSortNumber", out terraType);
            if (!append)
                node.AddInt("SoilType", (int)terraType);
            append = !calculation.TryGetValue<ReliefType>("hydrologicalCharacteristic", out reliefType);
            if (!append)
                node.AddInt("GroundType", (int)reliefType);
            append = !calculation.TryGetValue<double>("daysAfterFreezingOrHarvestingCanSetActualDate", out value);
            if (!append)
                node.AddDouble("DaysActualDate", value);
            append = !calculation.TryGetValue<double>("daysOfSnowRelegationCourseInSpringCanSetTimeBoundary", out value);
            if (!append)
                node.AddDouble("DaysBoundDate", value);
            append = !calculation.TryGetValue<RegionDaysNumber>("daysOfSnowRelegationCourseInSpring", out regionDaysNumber);
            if (!append)
                node.AddInt("DaysMarch", (int)regionDaysNumber);
            append = !calculation.TryGetValue<double>("currentMonthAverageTemperature", out value);
            if (!append)
                node.AddDouble("TempMarch", value);
            append = !calculation.TryGetValue<Category>("CurrentCategory", out category);
            if (!append)
                node.AddInt("CurrentCategory", (int)category);
            append = !calculation.TryGetValue<Strips>("LanesNumber", out strips);
            if (!append)
                node.AddInt("LanesNumber", (int)strips);
            append = !calculation.TryGetValue<RoadBedType>("carriagewayTypeNumberTransportEngineering", out roadBedType);
            if (!append)
                node.AddInt("CarriageVariant", (int)roadBedType);
            append = !calculation.TryGetValue<double>("roadBedWidth", out value);
            if (!append)
                node.AddDouble("CarriageWidth", value);
            append = !calculation.TryGetValue<EarthBedType>("", out earthBedType);
            if (!append)
                node.AddInt("EarthVariant", (int)earthBedType);
            append = !calculation.TryGetValue<double>("earthBedWidth", out value);
            if (!append)
                node.AddDouble("EarthWidth", value);
            append = !calculation.TryGetValue<double>("roadEmbankmentSlope", out value);
            if (!append)
                node.AddDouble("SlopeEmbankment", value);
            append = !calculation.TryGetValue<CompactionFactor>("compactionFactor", out compactionFactor);
            if (!append)
                node.AddInt("CompactionFactor", (int)compactionFactor);
            append = !calculation.TryGetValue<double>("plotedCoeff", out value);
            if (!append)
                node.AddDouble("PlotedCoeff", value);
            append = !calculation.TryGetValue<double>("sidesCuttingSlope", out value);
            if (!append)
                node.AddDouble("SlopeHill", value);
            append = !calculation.TryGetValue<bool>("rigidLowSlopeCuttingSidesModulus", out flag);
            if (!append)
                node.AddBool("RigidSlopeHill", flag);
            append = !calculation.TryGetValue<double>("crossFallRatio", out value);
            if (!append)
                node.AddDouble("Scara", value);
            append = !calculation.TryGetValue<double>("evennessValue", out value);
            if (!append)
                node.AddDouble("Evenness", value);
            append = !calculation.TryGetValue<double>("currentForecastIntensityAverageDailyTraffic", out value);
            if (!append)
                node.AddDouble("Traffic", value);
            append = !calculation.TryGetValue<double>("ufcServiceLifeYear", out value);
            if (!append)
                node.AddDouble("LifePeriod", value);
            append = !calculation.TryGetValue<int>("interestCarCountingCoefficient", out num);
            if (!append)
                node.AddInt("InterestCarCoef", num);
            append = !calculation.TryGetValue<SafetyPercent>("bitumenSelectPercentOfSafety", out safetyPercent);
            if (!append)
                node.AddInt("BitumSafety", (int)safetyPercent);
            append = !calculation.TryGetValue<TrafficSpeed>("bitumenSelectTrafficRate", out trafficSpeed);
            if (!append)
                node.AddInt("BitumTrafficSpeed", (int)trafficSpeed);
            append = !calculation.TryGetValue<bool>("ioContourDrainage", out flag);
            if (!append)
                node.AddBool("RuleContour", flag);
            // The loading gets its own child node, which LoadGeneralInfo checks with IsEmpty
            // before rebuilding a Loading from it.
            append = !calculation.TryGetValue<Loading>("loading", out loadingFromFile);
            if (!append)
                LoadingListSerializer.LoadingSerializer.Instance.SaveToDocument(node.AddChild("LoadingData"), loadingFromFile);
            append = !calculation.TryGetValue<LoadingOptions>("loadingOption", out loadingOptions);
            if (!append)
                node.AddInt("LoadingOption", (int)loadingOptions);
            append = !calculation.TryGetValue<double>("soilReliefSeasonalityCoefficient", out value);
            if (!append)
                node.AddDouble("SoilReliefCoef", value);
            append = !calculation.TryGetValue<double>("moduleReductionFactorFound", out value);
            if (!append)
                node.AddDouble("MinElasticMod", value);
            append = !calculation.TryGetValue<double>("areaReductionSpringCoefficient", out value);
            if (!append)
                node.AddDouble("AreaReductionSpringCoefficient", value);
            append = !calculation.TryGetValue<double>("areaReductionRoadbedCoefficient", out value);
            if (!append)
                node.AddDouble("AreaReductionRoadbedCoefficient", value);
            append = !calculation.TryGetValue<double>("trafficGrowthCoefficient", out value);
            if (!append)
                node.AddDouble("TrafficGrowth", value);
            append = !calculation.TryGetValue<int>("calcType", out num);
            if (!append)
                node.AddInt("CalcType", num);
            append = !calculation.TryGetValue<int>("raschetVarRegSoilsNumber", out num);
            if (!append)
                node.AddInt("RegSoilsNumber", num);
            append = !calculation.TryGetValue<int>("raschetVarRegSuperPaveViewNumber", out num);
            if (!append)
                node.AddInt("RegSuperPaveViewNumber", num);
            // The intensity name and its coefficient are written separately from the list of
            // values below.
            append = !calculation.TryGetValue<string>("valuableStrengthIntensity", out str);
            if (!append)
                node.AddString("ValuableStrengthIntensity", str);
            append = !calculation.TryGetValue<double>("valuableStrengthIntensityCoef", out value);
            if (!append)
                node.AddDouble("ValuableStrengthIntensityCoef", value);
            // The list is always written under "ReduceFactors". On load, that layout is used only
            // when "IntensityValues" is absent, and it is replaced when a loading and
            // "StrengthIntensityValues" both exist.
            append = !calculation.TryGetValue<IList<IntensityValue>>("strengthIntensityValues", out list);
            if (!append)
            {
                // Each entry becomes an "IntensityValue" child with Name, a nested ReductionFactor
                // and Value. These are the fields LoadGeneralInfo reads back.
                element3 = node.AddChild("ReduceFactors");
                for (int i = 0; i < list.Count; i++)
                {
                    IntensityValue value3 = list[i];
                    element5 = element3.AddChild("IntensityValue");
                    element5.AddString("Name", value3.Name);
                    ReductionFactorSerializer.Instance.SaveToDocument(element5.AddChild("ReductionFactor"), value3.Factor);
                    element5.AddDouble("Value", value3.Value);
                }
            }
            append = !calculation.TryGetValue<DrainageType>("DrainageType", out drainageType);
            if (!append)
                node.AddInt("DrainageType", (int)drainageType);
            append = !calculation.TryGetValue<double>("DrainageDistance", out value);
            if (!append)
                node.AddDouble("DrainageDistance", value);
            append = !calculation.TryGetValue<double>("DrainageStep", out value);
            if (!append)
                node.AddDouble("DrainageStep", value);
            append = !calculation.TryGetValue<double>("TrenchSideSlope", out value);
            if (!append)
                node.AddDouble("TrenchSideSlope", value);
            append = !calculation.TryGetValue<double>("TrenchBedWidth", out value);
            if (!append)
                node.AddDouble("TrenchBedWidth", value);
            append = !calculation.TryGetValue<ArrangementsType>("RegimenType", out arrangementsType);
            if (!append)
                node.AddInt("RegimenType", (int)arrangementsType);
            append = !calculation.TryGetValue<double>("RegimenRoadBedWidth", out value);
            if (!append)
                node.AddDouble("RegimenRoadBedWidth", value);
            append = !calculation.TryGetValue<double>("WaterHeightNormal", out value);
            if (!append)
                node.AddDouble("WaterHeightNormal", value);
            append = !calculation.TryGetValue<double>("FillSand", out value);
            if (!append)
                node.AddDouble("FillSand", value);
            append = !calculation.TryGetValue<CrossRoadType>("CrossingType", out crossRoadType);
            if (!append)
                node.AddInt("CrossingType", (int)crossRoadType);
            append = !calculation.TryGetValue<double>("CrossingPoolHeight", out value);
            if (!append)
                node.AddDouble("CrossingPoolHeight", value);
            append = !calculation.TryGetValue<double>("CrossingPipeSectionForm", out value);
            if (!append)
                node.AddDouble("CrossingPipeSectionForm", value);
            append = !calculation.TryGetValue<double>("CrossingPipeDiameter", out value);
            if (!append)
                node.AddDouble("CrossingPipeDiameter", value);
            append = !calculation.TryGetValue<double>("CrossingRoadBedHeight", out value);
            if (!append)
                node.AddDouble("CrossingRoadBedHeight", value);
            append = !calculation.TryGetValue<double>("CrossingDischardgeInterval", out value);
            if (!append)
                node.AddDouble("CrossingDischardgeInterval", value);
            // Written only when present, but on load a missing value becomes true.
            append = !calculation.TryGetValue<bool>("CrossingDesignAssignmentRegimen", out flag);
            if (!append)
                node.AddBool("CrossingDesignAssignmentRegimen", flag);
            // Layers are written in list order, and LoadGeneralInfo rebuilds them in the same
            // order.
            append = !calculation.TryGetValue<IList<ConstructionLayer>>("DesignAssignmentRegimen", out list3);
            if (!append)
            {
                element6 = node.AddChild("ConstructionLayers");
                for (num3 = 0; num3 < list3.Count; num3++)
                {
                    element7 = element6.AddChild("ConstructionLayer");
                    ConstructionLayer layer = list3[num3];
                    element7.AddDouble("Height", layer.Height);
                    element7.AddDouble("Price", layer.Price);
                    element7.AddDouble("AgeFactor", layer.AgeFactor);
                    // Enum.GetName writes the member name, so the layer type survives changes to
                    // enum numbering but not to member names.
                    element7.AddString("MaterialType", Enum.GetName(typeof(LayerType), layer.LayerType));
                    MaterialListSerializer.SaveMaterial(element7.AddChild("Material"), layer.Material);
                }
            }
        }

        /// <summary>
        /// Replaces all reinforcement groups with those under the node. Each child node becomes one
        /// group named by its "Name" attribute, and each grandchild becomes one item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPavementConstruction(ConfigNode node, ReinforcementGroupList groups)
        {
            // Clearing happens before the null check, so a missing node still drops the existing
            // groups.
            groups.Clear();
            if (node != null)
            {
                foreach (ConfigNode element in node.Children)
                {
                    // AddGroup creates the group in the list before it is filled, so group order
                    // follows the node's child order.
                    ReinforcementGroup group = groups.AddGroup();
                    group.SetName(element.FindAttribute("Name").Value);
                    foreach (ConfigNode element2 in element.Children)
                    {
                        // Each item field is read under the same key that SavePavementConstruction
                        // wrote it to. For example, Length comes from "Price" and Offset from
                        // "kusto". Missing numbers become 0.
                        ReinforcementItem item = default(ReinforcementItem);
                        item.Material = MaterialListSerializer.LoadMaterial(element2.FindChild("Material"));
                        // The layer type is stored by enum name, like the construction layers in
                        // LoadGeneralInfo.
                        item.LayerType = VersionedSerializer.ParseEnum<LayerType>(element2.GetString("LayerType", string.Empty), default(LayerType));
                        item.Thickness = element2.GetDouble("Height", 0d);
                        item.Length = element2.GetDouble("Price", 0d);
                        item.Weight = element2.GetDouble("AgeFactor", 0d);
                        item.Pitch = element2.GetDouble("depthOfTheActiveZone", 0d);
                        item.Offset = element2.GetDouble("kusto", 0d);
                        group.Add(item);
                    }
                }
            }
            // Guarantees at least one group after every load. An empty or missing node yields a
            // single group named from sDefaultVariantName formatted with 1.
            if (groups.GetCount() == 0)
            {
                ReinforcementGroup defaultGroup = groups.AddGroup();
                defaultGroup.SetName(string.Format(Resources.sDefaultVariantName, 1));
            }
        }

        /// <summary>
        /// Writes each group as a "PavementConstructionVariant" child, with its name as an
        /// attribute and one "PavementStrip" child per item. LoadPavementConstruction reads groups
        /// and items by position and does not check these child names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SavePavementConstruction(ConfigNode node, ReinforcementGroupList groups)
        {
            for (int i = 0; i < groups.GetCount(); i++)
            {
                ReinforcementGroup group = groups.GetGroup(i);
                // The name goes into an attribute, not a child value. LoadPavementConstruction
                // reads it with FindAttribute.
                ConfigNode element = node.AddChild("PavementConstructionVariant");
                element.AddAttribute("Name", group.GetName());
                for (int j = 0; j < group.GetCount(); j++)
                {
                    ReinforcementItem item = group.GetItem(j);
                    ConfigNode element2 = element.AddChild("PavementStrip");
                    // The five numeric fields are written under the keys Height, Price, AgeFactor,
                    // depthOfTheActiveZone and kusto. These must stay paired with the reads in
                    // LoadPavementConstruction.
                    element2.AddString("LayerType", Enum.GetName(typeof(LayerType), item.LayerType));
                    element2.AddDouble("Height", item.Thickness);
                    element2.AddDouble("Price", item.Length);
                    element2.AddDouble("AgeFactor", item.Weight);
                    element2.AddDouble("depthOfTheActiveZone", item.Pitch);
                    element2.AddDouble("kusto", item.Offset);
                    MaterialListSerializer.SaveMaterial(element2.AddChild("Material"), item.Material);
                }
            }
        }

        #endregion
    }
}
