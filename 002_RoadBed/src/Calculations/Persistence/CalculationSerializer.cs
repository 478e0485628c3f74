/*
 * Reads and writes one road pavement calculation solution to and from a ConfigNode tree.
 * LoadFromDocument and SaveToDocument are the two entry points, and each works through the same
 * four parts: the general calculation's key/value entries, the reinforcement groups, the enabled
 * state of each calculation group, and three solution-level fields. The general calculation part
 * copies a long run of optional values, each under its own key, and writes enums as ints, except
 * for layer types, which it writes by name. On load it also remaps one legacy category code and
 * can rebuild intensity values from a built-in table when the document stores automatic
 * intensities.
 */
namespace Calculations.Persistence
{
    using CalculationModel;
    using CalculationSolutions;
    using App.Tree;
    using LayerSolver;
    using Bootstrap;
    using App.Serialization.ReductionFactors;
    using RoadBed.Properties;
    using Documents3;
    using MaterialDocuments;
    using LoadingDocuments;
    using RoadBed.Calculations.BitumSelector;
    using RoadBed.Calculations.Construction;
    using RoadBed.Calculations.General;
    using Localization;
    using RoadBed.Calculations.Loadings;
    using RoadBed.Calculations.Materials;
    using Serialization;
    using ReinforcementLists;
    using ReinforcementItems;
    using ReinforcementGroups;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Maps a CalculationSolution onto a ConfigNode document through the DocumentMapper overrides.
    /// It is used through the shared Instance, and the private helpers it calls keep no per-call
    /// state, so one object can serve every solution.
    /// </summary>
    internal class CalculationSerializer : DocumentMapper<CalculationSolution>
    {
        /// <summary>
        /// Shared instance, set in the static constructor; other serializers in this document are
        /// reached the same way through their own Instance fields.
        /// </summary>
        public static readonly CalculationSerializer Instance;

        /// <summary>
        /// A category code found in older documents; on load it is replaced by CurrentCategoryCode
        /// before the value is turned into a Category.
        /// </summary>
        private const int LegacyCategoryCode = 6;

        /// <summary>
        /// The code that LegacyCategoryCode is rewritten to. Saving writes the enum's int as it
        /// stands, so a document loaded with 6 is saved back with 8.
        /// </summary>
        private const int CurrentCategoryCode = 8;

        /// <summary>
        /// Static setup: fills Instance and the two automatic-intensity tables, but only on the
        /// branch where the ResourceLookup.ltx check is false; on the other branch all three stay
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static CalculationSerializer()
        {
            if (ResourceLookup.ltx(4712))
            {
            }
            else
            {
                TypeInitializer.Trigger();
                Instance = new CalculationSerializer();
                // Thirteen display names, one per column of AutoTypeFactors; an index into this
                // array must also be a valid column index there.
                AutoTypeNames = new string[] { Resources.sPnstAuto1, Resources.sPnstAuto2, Resources.sPnstAuto3, Resources.sPnstAuto4, Resources.sPnstAuto5, Resources.sPnstAuto6, Resources.sPnstAuto7, Resources.sPnstAuto8, Resources.sPnstAuto9, Resources.sPnstAuto10, Resources.sPnstAuto11, Resources.sPnstAuto12, Resources.sPnstAuto13 };
                // Two rows of thirteen factors. LoadGeneralCalculation picks the row from the
                // loading's handle (row 0 or row 1) and the column from the position of the item
                // in the stored list.
                AutoTypeFactors = new double[,] { { 0.01, 0.6, 2.49, 3.62, 1.81, 2.15, 2.39, 4.13, 6.48, 4.7, 7.94, 8.47, 0.75 }, { 0.02, 1.11, 3.18, 4.41, 2.98, 4.03, 3.62, 5.56, 7.42, 6.15, 8.93, 9.94, 1.46 } };
            }
        }

        /// <summary>
        /// Names for automatically built intensity values, indexed in step with the columns of
        /// AutoTypeFactors.
        /// </summary>
        private static readonly string[] AutoTypeNames;

        /// <summary>
        /// Factor table with a [row, column] layout; the row comes from the loading, and the column
        /// is the item's position.
        /// </summary>
        private static readonly double[,] AutoTypeFactors;

        /// <summary>
        /// The instance constructor does no setup of its own beyond the trigger call; everything it
        /// needs is static.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculationSerializer()
        {
            TypeInitializer.Trigger();
        }

        /// <summary>
        /// Restores the enabled flag of every calculation group from a child node whose entries are
        /// keyed by group name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadGroupStates(ConfigNode node, CalculationCollection calculations)
        {
            // A missing child node leaves every group's current state untouched, rather than
            // disabling them all.
            bool flag = node == null;
            if (!flag)
            {
                for (int index = 0; index < calculations.GetCount(); index++)
                {
                    CalculationCollection.CalculationGroup group = calculations.GetCalculation(index);
                    // A group whose name has no entry in the node gets false, so a group added
                    // after the document was saved loads as disabled.
                    group.SetEnabled(node.GetBool(calculations.GetCalculationName(index), false));
                }
            }
        }

        /// <summary>
        /// Writes one bool per calculation group under the group's name; LoadGroupStates reads
        /// these back by the same names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveGroupStates(ConfigNode node, CalculationCollection calculations)
        {
            for (int index = 0; index < calculations.GetCount(); index++)
            {
                CalculationCollection.CalculationGroup group = calculations.GetCalculation(index);
                // The group name is the key, so the saved state follows the group by name and not
                // by its index.
                node.AddBool(calculations.GetCalculationName(index), group.IsEnabled());
            }
        }

        /// <summary>
        /// Entry point for loading. It fills the general calculation, the reinforcement groups and
        /// the group states from child nodes, then sets the current selection and dirty flag.
        /// Nothing runs when the ResourceLookup.ltx check is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadFromDocument(ConfigNode node, CalculationSolution solution)
        {
            if (ResourceLookup.ltx(4704))
            {
            }
            else
            {
                // Not every solution has a general calculation; when the lookup returns null, that
                // section of the document is skipped and the rest still loads.
                GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
                bool flag = calculation != null;
                if (flag)
                {
                    this.LoadGeneralCalculation(calculation, node);
                }
                // FindChild may give no node; LoadReinforcement and LoadGroupStates each test
                // their node for null before reading it.
                this.LoadReinforcement(node.FindChild(ResourceLookup.lty(805150)), solution.GetParameters());
                this.LoadGroupStates(node.FindChild(ResourceLookup.lty(805170)), solution.Calculations);
                // Both indexes default to 0 when absent. CurrentCalculation is set through a
                // property and the selected index through a setter method, so any checks they make
                // are theirs.
                solution.CurrentCalculation = node.GetInt(ResourceLookup.lty(805210), 0);
                solution.SetSelectedCalculation(node.GetInt(ResourceLookup.lty(805250), 0));
                // When the document has no dirty entry, the solution is marked dirty (default
                // true), not clean.
                solution.SetDirty(node.GetBool(ResourceLookup.lty(805282), true));
            }
        }

        /// <summary>
        /// Rebuilds the general calculation's entries from the node. Most values go through the
        /// Copy helpers, which add a key only when the document has it, so an absent value leaves
        /// the key missing rather than set to a default. The exceptions are the first two strings
        /// and the trailing bool, which are always added, and the calculation type, which falls
        /// back to its default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadGeneralCalculation(GeneralCalculation calculation, ConfigNode node)
        {
            if (ResourceLookup.ltx(4688))
            {
            }
            else
            {
                // Clearing first means entries from an earlier load cannot survive when the new
                // document lacks them.
                calculation.Clear();
                // These two strings are always added, with an empty string when the document has
                // none.
                calculation.AppendValue(ResourceLookup.lty(796248), node.GetString(ResourceLookup.lty(796274), string.Empty));
                calculation.AppendValue(ResourceLookup.lty(796298), node.GetString(ResourceLookup.lty(796324), string.Empty));
                // Enums are stored as ints. Enum.ToObject does not check that the int is a defined
                // member, so an unknown number loads as an undefined enum value rather than
                // failing.
                CopyEnum<CalculationOptions>(node, ResourceLookup.lty(796348), calculation, ResourceLookup.lty(796388));
                CopyEnum<ConstructionOptions>(node, ResourceLookup.lty(796430), calculation, ResourceLookup.lty(796472));
                // Unlike the CopyEnum calls, a missing calculation type still adds an entry:
                // default(CalculationType), the enum's zero value.
                int? calculationType = node.GetNullableInt(ResourceLookup.lty(796516));
                if (calculationType.HasValue)
                {
                    calculation.AppendValue(ResourceLookup.lty(796550), Enum.ToObject(typeof(CalculationType), calculationType.Value));
                }
                else
                {
                    calculation.AppendValue(ResourceLookup.lty(796586), default(CalculationType));
                }
                CopyEnum<Zone>(node, ResourceLookup.lty(796622), calculation, ResourceLookup.lty(796634));
                CopyEnum<TerraType>(node, ResourceLookup.lty(796646), calculation, ResourceLookup.lty(796668));
                CopyEnum<TerraType>(node, ResourceLookup.lty(796692), calculation, ResourceLookup.lty(796714));
                CopyEnum<ReliefType>(node, ResourceLookup.lty(796738), calculation, ResourceLookup.lty(796762));
                CopyDouble(node, ResourceLookup.lty(796788), calculation, ResourceLookup.lty(796802));
                CopyDouble(node, ResourceLookup.lty(796838), calculation, ResourceLookup.lty(796882));
                CopyEnum<RegionDaysNumber>(node, ResourceLookup.lty(796930), calculation, ResourceLookup.lty(796966));
                CopyDouble(node, ResourceLookup.lty(797006), calculation, ResourceLookup.lty(797048));

                // The category is read by hand instead of through CopyEnum, so that the legacy
                // code can be remapped. Example: a stored 6 becomes Category 8, while a stored 7
                // stays 7. With no stored value, no category entry is added at all.
                int? category = node.GetNullableInt(ResourceLookup.lty(797092));
                if (category.HasValue)
                {
                    int categoryCode = category.Value;
                    if (categoryCode == LegacyCategoryCode)
                    {
                        categoryCode = CurrentCategoryCode;
                    }
                    calculation.AppendValue(ResourceLookup.lty(797112), Enum.ToObject(typeof(Category), categoryCode));
                }

                CopyEnum<Strips>(node, ResourceLookup.lty(797132), calculation, ResourceLookup.lty(797148));
                CopyEnum<RoadBedType>(node, ResourceLookup.lty(797164), calculation, ResourceLookup.lty(797190));
                CopyDouble(node, ResourceLookup.lty(797218), calculation, ResourceLookup.lty(797246));
                CopyEnum<EarthBedType>(node, ResourceLookup.lty(797276), calculation, ResourceLookup.lty(797304));
                CopyDouble(node, ResourceLookup.lty(797336), calculation, ResourceLookup.lty(797366));
                CopyDouble(node, ResourceLookup.lty(797398), calculation, ResourceLookup.lty(797424));
                CopyEnum<GostP71244_CompactionFactor>(node, ResourceLookup.lty(797452), calculation, ResourceLookup.lty(797488));
                CopyDouble(node, ResourceLookup.lty(797526), calculation, ResourceLookup.lty(797582));
                CopyDouble(node, ResourceLookup.lty(797640), calculation, ResourceLookup.lty(797662));
                CopyDouble(node, ResourceLookup.lty(797686), calculation, ResourceLookup.lty(797720));
                CopyBool(node, ResourceLookup.lty(797754), calculation, ResourceLookup.lty(797806));
                CopyDouble(node, ResourceLookup.lty(797860), calculation, ResourceLookup.lty(797898));
                CopyDouble(node, ResourceLookup.lty(797946), calculation, ResourceLookup.lty(797990));
                CopyDouble(node, ResourceLookup.lty(798044), calculation, ResourceLookup.lty(798084));
                CopyDouble(node, ResourceLookup.lty(798134), calculation, ResourceLookup.lty(798176));

                // Set only when the document holds a loading; the intensity step below needs it to
                // pick the automatic factor row.
                Loading loading = null;
                if (!node.IsEmpty(ResourceLookup.lty(798228)))
                {
                    ConfigNode loadingNode = node.FindChild(ResourceLookup.lty(798246));
                    // The Loading is built from a string kept in the loading node, then filled
                    // from the rest of that node by the loading serializer. The entry is added
                    // only after both steps succeed.
                    loading = new Loading(loadingNode.GetString(ResourceLookup.lty(798264), string.Empty));
                    LoadingListSerializer.LoadingSerializer.Instance.LoadFromDocument(loadingNode, loading);
                    calculation.AppendValue(ResourceLookup.lty(798280), loading);
                }

                CopyEnum<LoadingOptions>(node, ResourceLookup.lty(798298), calculation, ResourceLookup.lty(798330));
                CopyDouble(node, ResourceLookup.lty(798364), calculation, ResourceLookup.lty(798394));
                CopyDouble(node, ResourceLookup.lty(798428), calculation, ResourceLookup.lty(798458));
                CopyDouble(node, ResourceLookup.lty(798492), calculation, ResourceLookup.lty(798516));
                CopyDouble(node, ResourceLookup.lty(798542), calculation, ResourceLookup.lty(798558));
                CopyDouble(node, ResourceLookup.lty(798576), calculation, ResourceLookup.lty(798582));
                CopyInt(node, ResourceLookup.lty(798588), calculation, ResourceLookup.lty(798594));
                CopyInt(node, ResourceLookup.lty(798600), calculation, ResourceLookup.lty(798610));
                CopyInt(node, ResourceLookup.lty(798620), calculation, ResourceLookup.lty(798642));

                // The intensity method string, which falls back to a fixed default when absent.
                // The branch below may overwrite it.
                string intensityMethod = node.GetString(ResourceLookup.lty(798666), ResourceLookup.lty(798714));
                List<IntensityValue> intensities = new List<IntensityValue>();
                // There are two layouts. When the main intensity list is empty, an older list may
                // be read and then replaced by values built from the automatic table; otherwise
                // the main list is read. In both cases the method string is added to the
                // calculation.
                if (node.IsEmpty(ResourceLookup.lty(798728)))
                {
                    // Reads the older-layout list through the same item reader as the main list.
                    if (!node.IsEmpty(ResourceLookup.lty(798762)))
                    {
                        ReadIntensityValues(node.FindChild(ResourceLookup.lty(798804)), ResourceLookup.lty(798846), ResourceLookup.lty(798862), ResourceLookup.lty(798896), ResourceLookup.lty(798908), intensities);
                    }
                    // The automatic table applies only when a loading was loaded above and the
                    // automatic list node has content. It clears anything read from the older
                    // list, so that list is used only when the automatic one is absent.
                    if (loading != null && !node.IsEmpty(ResourceLookup.lty(798922)))
                    {
                        intensities.Clear();
                        int row;
                        // The loading handle picks both the stored method string and the factor
                        // row: a handle matching the fixed string uses row 0, and any other handle
                        // uses row 1.
                        if (loading.Handle.Equals(ResourceLookup.lty(798972)))
                        {
                            intensityMethod = ResourceLookup.lty(798984);
                            row = 0;
                        }
                        else
                        {
                            intensityMethod = ResourceLookup.lty(799032);
                            row = 1;
                        }
                        // Only children with this name are counted, compared case-insensitively;
                        // other children neither add a value nor advance the index.
                        string itemName = ResourceLookup.lty(799128);
                        int index = 0;
                        // The index counts matching children only, so the nth matching child takes
                        // the nth name and the factor in column n. At most thirteen matching
                        // children fit the two tables.
                        foreach (ConfigNode child in node.FindChild(ResourceLookup.lty(799078)).Children)
                        {
                            if (child.Name.Equals(itemName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The name and factor come from the built-in tables; only the
                                // numeric value comes from the document, and it is 0.0 when
                                // missing.
                                intensities.Add(new IntensityValue(AutoTypeNames[index], AutoTypeFactors[row, index], child.GetDouble(ResourceLookup.lty(799144), 0.0)));
                                index++;
                            }
                        }
                    }
                    // Added even when neither list was present, so the calculation always carries
                    // a method string after this branch.
                    calculation.AppendValue(ResourceLookup.lty(799158), intensityMethod);
                }
                else
                {
                    // With the main list present, the stored or default method string is kept as
                    // read, and no automatic rebuild happens.
                    calculation.AppendValue(ResourceLookup.lty(799210), intensityMethod);
                    ReadIntensityValues(node.FindChild(ResourceLookup.lty(799262)), ResourceLookup.lty(799296), ResourceLookup.lty(799312), ResourceLookup.lty(799346), ResourceLookup.lty(799358), intensities);
                }
                // An empty result adds no entry, so a calculation with no intensities has no
                // intensity key instead of an empty array.
                if (intensities.Count > 0)
                {
                    calculation.AppendValue(ResourceLookup.lty(799372), intensities.ToArray());
                }

                CopyInt(node, ResourceLookup.lty(799408), calculation, ResourceLookup.lty(799434));
                CopyEnum<SafetyPercent>(node, ResourceLookup.lty(799462), calculation, ResourceLookup.lty(799488));
                CopyEnum<TrafficSpeed>(node, ResourceLookup.lty(799516), calculation, ResourceLookup.lty(799540));
                CopyBool(node, ResourceLookup.lty(799566), calculation, ResourceLookup.lty(799588));
                CopyDouble(node, ResourceLookup.lty(799612), calculation, ResourceLookup.lty(799632));
                CopyEnum<DrainageType>(node, ResourceLookup.lty(799654), calculation, ResourceLookup.lty(799682));
                CopyDouble(node, ResourceLookup.lty(799712), calculation, ResourceLookup.lty(799744));
                CopyDouble(node, ResourceLookup.lty(799778), calculation, ResourceLookup.lty(799822));
                CopyDouble(node, ResourceLookup.lty(799870), calculation, ResourceLookup.lty(799910));
                CopyDouble(node, ResourceLookup.lty(799954), calculation, ResourceLookup.lty(799994));
                CopyEnum<ArrangementsType>(node, ResourceLookup.lty(800038), calculation, ResourceLookup.lty(800066));
                CopyDouble(node, ResourceLookup.lty(800094), calculation, ResourceLookup.lty(800130));
                CopyDouble(node, ResourceLookup.lty(800168), calculation, ResourceLookup.lty(800190));
                CopyDouble(node, ResourceLookup.lty(800214), calculation, ResourceLookup.lty(800250));
                CopyEnum<CrossRoadType>(node, ResourceLookup.lty(800288), calculation, ResourceLookup.lty(800318));
                CopyDouble(node, ResourceLookup.lty(800352), calculation, ResourceLookup.lty(800388));
                CopyDouble(node, ResourceLookup.lty(800426), calculation, ResourceLookup.lty(800462));
                CopyDouble(node, ResourceLookup.lty(800500), calculation, ResourceLookup.lty(800526));
                CopyDouble(node, ResourceLookup.lty(800554), calculation, ResourceLookup.lty(800578));
                CopyDouble(node, ResourceLookup.lty(800604), calculation, ResourceLookup.lty(800632));
                // Always added; a document without this flag loads it as true.
                calculation.AppendValue(ResourceLookup.lty(800662), node.GetBool(ResourceLookup.lty(800688), true));

                // Each layer child supplies a material sub-node, a layer type name and three
                // doubles. The doubles default to 0.0, and the type falls back to
                // default(LayerType) when its name cannot be parsed.
                if (!node.IsEmpty(ResourceLookup.lty(800712)))
                {
                    List<ConstructionLayer> layers = new List<ConstructionLayer>();
                    foreach (ConfigNode layerNode in node.FindChild(ResourceLookup.lty(800728)).Children)
                    {
                        Material material = MaterialListSerializer.LoadMaterial(layerNode.FindChild(ResourceLookup.lty(800744)));
                        // Layer types are stored by name, not number, and parsed back with a
                        // fallback default.
                        LayerType layerType = VersionedSerializer.ParseEnum<LayerType>(layerNode.GetString(ResourceLookup.lty(800764), ResourceLookup.lty(800776)), default(LayerType));
                        layers.Add(new ConstructionLayer(material, layerType, layerNode.GetDouble(ResourceLookup.lty(800786), 0.0), layerNode.GetDouble(ResourceLookup.lty(800802), 0.0), layerNode.GetDouble(ResourceLookup.lty(800816), 0.0)));
                    }
                    // As with intensities, an empty layer list adds no entry.
                    if (layers.Count > 0)
                    {
                        calculation.AppendValue(ResourceLookup.lty(800838), layers);
                    }
                }
            }
        }

        /// <summary>
        /// Collects intensity values from the children of listNode whose names match itemName,
        /// ignoring case. Each value gets its own ReductionFactor, loaded from the child's
        /// factorKey sub-node, plus a name (default empty) and a value (default 0.0). Results are
        /// appended to the caller's list, which is not cleared first.
        /// </summary>
        private static void ReadIntensityValues(ConfigNode listNode, string itemName, string factorKey, string nameKey, string valueKey, List<IntensityValue> values)
        {
            foreach (ConfigNode child in listNode.Children)
            {
                if (child.Name.Equals(itemName, StringComparison.InvariantCultureIgnoreCase))
                {
                    ReductionFactor factor = new ReductionFactor();
                    // A fresh ReductionFactor is made for each item, so items never share a factor
                    // object.
                    ReductionFactorSerializer.Instance.LoadFromDocument(child.FindChild(factorKey), factor);
                    values.Add(new IntensityValue(child.GetString(nameKey, string.Empty), factor, child.GetDouble(valueKey, 0.0)));
                }
            }
        }

        /// <summary>
        /// Copies an optional int from the node into the calculation as enum T; when the node has
        /// no value, the calculation is left without that key.
        /// </summary>
        private static void CopyEnum<T>(ConfigNode node, string nodeKey, GeneralCalculation calculation, string key)
        {
            int? value = node.GetNullableInt(nodeKey);
            if (value.HasValue)
            {
                // Enum.ToObject accepts any int, including values that T does not define.
                calculation.AppendValue(key, Enum.ToObject(typeof(T), value.Value));
            }
        }

        /// <summary>
        /// Copies an optional int; it adds nothing when the node has no value.
        /// </summary>
        private static void CopyInt(ConfigNode node, string nodeKey, GeneralCalculation calculation, string key)
        {
            int? value = node.GetNullableInt(nodeKey);
            if (value.HasValue)
            {
                calculation.AppendValue(key, value.Value);
            }
        }

        /// <summary>
        /// Copies an optional double; it adds nothing when the node has no value.
        /// </summary>
        private static void CopyDouble(ConfigNode node, string nodeKey, GeneralCalculation calculation, string key)
        {
            double? value = node.GetNullableDouble(nodeKey);
            if (value.HasValue)
            {
                calculation.AppendValue(key, value.Value);
            }
        }

        /// <summary>
        /// Copies an optional bool; it adds nothing when the node has no value.
        /// </summary>
        private static void CopyBool(ConfigNode node, string nodeKey, GeneralCalculation calculation, string key)
        {
            bool? value = node.GetNullableBool(nodeKey);
            if (value.HasValue)
            {
                calculation.AppendValue(key, value.Value);
            }
        }

        /// <summary>
        /// Mirrors LoadGeneralCalculation in reverse. Each entry is looked up with TryGetValue for
        /// a specific type and written only when found, so missing entries produce no node key,
        /// which the loader then treats as absent. Enums are written as ints; the loading, the
        /// intensities and the layers are written as child nodes. The locals declared first are
        /// reused across the many steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveGeneralCalculation(GeneralCalculation calculation, ConfigNode node)
        {
            if (ResourceLookup.ltx(4692))
            {
            }
            else
            {
                string text;
                CalculationType calculationType;
                CalculationOptions calculationOptions;
                ConstructionOptions constructionOptions;
                Zone zone;
                TerraType terraType;
                ReliefType reliefType;
                double value;
                RegionDaysNumber regionDays;
                Category category;
                Strips strips;
                RoadBedType roadBedType;
                EarthBedType earthBedType;
                GostP71244_CompactionFactor compactionFactor;
                bool boolValue;
                int intValue;
                SafetyPercent percent;
                TrafficSpeed speed;
                Loading loading;
                LoadingOptions loadingOptions;
                int countValue;
                IList<IntensityValue> intensities;
                ConfigNode intensitiesNode;
                IntensityValue intensity;
                ConfigNode itemNode;
                DrainageType drainageType;
                ArrangementsType arrangementsType;
                CrossRoadType crossRoadType;
                bool layersFlag;
                IList<ConstructionLayer> layers;
                ConfigNode layersNode;
                ConstructionLayer layer;
                // The same found flag and value locals are reused for each entry; each TryGetValue
                // overwrites them before they are read.
                bool found = calculation.TryGetValue<string>(ResourceLookup.lty(800880), out text);
                if (found)
                {
                    node.AddString(ResourceLookup.lty(800906), text);
                }
                found = calculation.TryGetValue<string>(ResourceLookup.lty(800930), out text);
                if (found)
                {
                    node.AddString(ResourceLookup.lty(800956), text);
                }
                found = calculation.TryGetValue<CalculationType>(ResourceLookup.lty(800980), out calculationType);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801016), (int)calculationType);
                }
                found = calculation.TryGetValue<CalculationOptions>(ResourceLookup.lty(801050), out calculationOptions);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801092), (int)calculationOptions);
                }
                found = calculation.TryGetValue<ConstructionOptions>(ResourceLookup.lty(801132), out constructionOptions);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801176), (int)constructionOptions);
                }
                found = calculation.TryGetValue<Zone>(ResourceLookup.lty(801218), out zone);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801230), (int)zone);
                }
                found = calculation.TryGetValue<TerraType>(ResourceLookup.lty(801242), out terraType);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801266), (int)terraType);
                }
                // This second TerraType entry uses the same two keys as the matching CopyEnum call
                // in the loader, with calculation key and node key swapped to suit the direction.
                found = calculation.TryGetValue<TerraType>(ResourceLookup.lty(796714), out terraType);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(796692), (int)terraType);
                }
                found = calculation.TryGetValue<ReliefType>(ResourceLookup.lty(801288), out reliefType);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801314), (int)reliefType);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(801338), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(801374), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(801388), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(801436), value);
                }
                found = calculation.TryGetValue<RegionDaysNumber>(ResourceLookup.lty(801480), out regionDays);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801520), (int)regionDays);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(801556), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(801600), value);
                }
                found = calculation.TryGetValue<Category>(ResourceLookup.lty(801642), out category);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801662), (int)category);
                }
                found = calculation.TryGetValue<Strips>(ResourceLookup.lty(801682), out strips);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801698), (int)strips);
                }
                found = calculation.TryGetValue<RoadBedType>(ResourceLookup.lty(801714), out roadBedType);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801742), (int)roadBedType);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(801768), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(801798), value);
                }
                found = calculation.TryGetValue<EarthBedType>(ResourceLookup.lty(801826), out earthBedType);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(801858), (int)earthBedType);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(801886), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(801918), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(801948), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(801976), value);
                }
                found = calculation.TryGetValue<GostP71244_CompactionFactor>(ResourceLookup.lty(802002), out compactionFactor);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(802040), (int)compactionFactor);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(802076), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(802134), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(802190), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(802214), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(802236), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(802270), value);
                }
                found = calculation.TryGetValue<bool>(ResourceLookup.lty(802304), out boolValue);
                if (found)
                {
                    node.AddBool(ResourceLookup.lty(802358), boolValue);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(802410), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(802458), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(802496), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(802550), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(802594), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(802644), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(802684), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(802736), value);
                }
                found = calculation.TryGetValue<int>(ResourceLookup.lty(802778), out intValue);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(802806), intValue);
                }
                found = calculation.TryGetValue<SafetyPercent>(ResourceLookup.lty(802832), out percent);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(802860), (int)percent);
                }
                found = calculation.TryGetValue<TrafficSpeed>(ResourceLookup.lty(802886), out speed);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(802912), (int)speed);
                }
                found = calculation.TryGetValue<bool>(ResourceLookup.lty(802936), out boolValue);
                if (found)
                {
                    node.AddBool(ResourceLookup.lty(802960), boolValue);
                }
                // The loading is written as a child node by the loading serializer. The loader
                // rebuilds it from that child and needs the string it passes to the Loading
                // constructor to be there.
                found = calculation.TryGetValue<Loading>(ResourceLookup.lty(802982), out loading);
                if (found)
                {
                    LoadingListSerializer.LoadingSerializer.Instance.SaveToDocument(node.AddChild(ResourceLookup.lty(803000)), loading);
                }
                found = calculation.TryGetValue<LoadingOptions>(ResourceLookup.lty(803018), out loadingOptions);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(803052), (int)loadingOptions);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803084), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(803118), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803148), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(803182), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803212), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(803238), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803262), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(803280), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803296), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(803302), value);
                }
                found = calculation.TryGetValue<int>(ResourceLookup.lty(803308), out countValue);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(803314), countValue);
                }
                found = calculation.TryGetValue<int>(ResourceLookup.lty(803320), out countValue);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(803330), countValue);
                }
                found = calculation.TryGetValue<int>(ResourceLookup.lty(803340), out countValue);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(803364), countValue);
                }
                found = calculation.TryGetValue<string>(ResourceLookup.lty(803386), out text);
                if (found)
                {
                    node.AddString(ResourceLookup.lty(803438), text);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803486), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(803508), value);
                }
                // Each intensity becomes an item child holding a name, a reduction-factor sub-node
                // and a value. ReadIntensityValues reads back that same shape.
                found = calculation.TryGetValue<IList<IntensityValue>>(ResourceLookup.lty(803528), out intensities);
                if (found)
                {
                    intensitiesNode = node.AddChild(ResourceLookup.lty(803564));
                    for (int index = 0; index < intensities.Count; index++)
                    {
                        intensity = intensities[index];
                        itemNode = intensitiesNode.AddChild(ResourceLookup.lty(803606));
                        itemNode.AddString(ResourceLookup.lty(803622), intensity.Name);
                        // Factors are always written in full, including those that came from the
                        // automatic table on load, so a saved document takes the main-list path
                        // the next time it is loaded.
                        ReductionFactorSerializer.Instance.SaveToDocument(itemNode.AddChild(ResourceLookup.lty(803634)), intensity.Factor);
                        itemNode.AddDouble(ResourceLookup.lty(803668), intensity.Value);
                    }
                }
                found = calculation.TryGetValue<DrainageType>(ResourceLookup.lty(803682), out drainageType);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(803712), (int)drainageType);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803740), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(803774), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803806), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(803854), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803898), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(803942), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(803982), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(804026), value);
                }
                found = calculation.TryGetValue<ArrangementsType>(ResourceLookup.lty(804066), out arrangementsType);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(804094), (int)arrangementsType);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(804122), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(804160), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(804196), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(804220), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(804242), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(804280), value);
                }
                found = calculation.TryGetValue<CrossRoadType>(ResourceLookup.lty(804316), out crossRoadType);
                if (found)
                {
                    node.AddInt(ResourceLookup.lty(804350), (int)crossRoadType);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(804380), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(804418), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(804454), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(804492), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(804528), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(804556), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(804582), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(804608), value);
                }
                found = calculation.TryGetValue<double>(ResourceLookup.lty(804632), out value);
                if (found)
                {
                    node.AddDouble(ResourceLookup.lty(804662), value);
                }
                found = calculation.TryGetValue<bool>(ResourceLookup.lty(804690), out layersFlag);
                if (found)
                {
                    node.AddBool(ResourceLookup.lty(804716), layersFlag);
                }
                // Each layer becomes a child holding three doubles, its layer type by name, and a
                // material sub-node.
                found = calculation.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.lty(804740), out layers);
                if (found)
                {
                    layersNode = node.AddChild(ResourceLookup.lty(804782));
                    for (int index = 0; index < layers.Count; index++)
                    {
                        itemNode = layersNode.AddChild(ResourceLookup.lty(804798));
                        layer = layers[index];
                        itemNode.AddDouble(ResourceLookup.lty(804812), layer.Height);
                        itemNode.AddDouble(ResourceLookup.lty(804828), layer.Price);
                        itemNode.AddDouble(ResourceLookup.lty(804842), layer.AgeFactor);
                        // LayerType is written as its name, unlike the other enums here, matching
                        // the name parse in the loader.
                        itemNode.AddString(ResourceLookup.lty(804864), Enum.GetName(typeof(LayerType), layer.LayerType));
                        MaterialListSerializer.SaveMaterial(itemNode.AddChild(ResourceLookup.lty(804876)), layer.Material);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the reinforcement groups from a node with one child per group; each group child
        /// holds a name attribute and one child per item. The work runs only when the
        /// ResourceLookup.ltx check returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadReinforcement(ConfigNode node, ReinforcementGroupList groups)
        {
            if (ResourceLookup.ltx(4696))
            {
                // Existing groups are removed first, so the result holds only what the document
                // has, plus the default group added below.
                groups.Clear();
                ReinforcementGroup group;
                bool flag = node != null;
                if (flag)
                {
                    foreach (ConfigNode groupNode in node.Children)
                    {
                        group = groups.AddGroup();
                        // The group name comes from an attribute, not a child value, matching how
                        // SaveReinforcement writes it.
                        group.SetName(groupNode.FindAttribute(ResourceLookup.lty(804896)).Value);
                        foreach (ConfigNode itemNode in groupNode.Children)
                        {
                            ReinforcementItem item = default(ReinforcementItem);
                            item.Material = MaterialListSerializer.LoadMaterial(itemNode.FindChild(ResourceLookup.lty(804908)));
                            // As with construction layers, the layer type is parsed from its name,
                            // with default(LayerType) as the fallback; the five measurements
                            // default to 0.0.
                            item.LayerType = VersionedSerializer.ParseEnum<LayerType>(itemNode.GetString(ResourceLookup.lty(804928), ResourceLookup.lty(804940)), default(LayerType));
                            item.Thickness = itemNode.GetDouble(ResourceLookup.lty(804950), 0.0);
                            item.Length = itemNode.GetDouble(ResourceLookup.lty(804966), 0.0);
                            item.Weight = itemNode.GetDouble(ResourceLookup.lty(804980), 0.0);
                            item.Pitch = itemNode.GetDouble(ResourceLookup.lty(804990), 0.0);
                            item.Offset = itemNode.GetDouble(ResourceLookup.lty(805000), 0.0);
                            group.Add(item);
                        }
                    }
                }
                // After loading, at least one group always exists: a null node or a node with no
                // group children gives a single default group.
                flag = groups.GetCount() == 0;
                if (flag)
                {
                    group = groups.AddGroup();
                    // The default group's name is the resource format string filled with the
                    // number 1.
                    group.SetName(string.Format(Resources.sDefaultVariantName, (object)1));
                }
            }
        }

        /// <summary>
        /// Writes each reinforcement group as a child with a name attribute, and each of its items
        /// as a grandchild. Layer type is written by name and the material as a sub-node, in the
        /// shape LoadReinforcement reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveReinforcement(ConfigNode node, ReinforcementGroupList groups)
        {
            if (ResourceLookup.ltx(4700))
            {
            }
            else
            {
                for (int groupIndex = 0; groupIndex < groups.GetCount(); groupIndex++)
                {
                    ReinforcementGroup group = groups.GetGroup(groupIndex);
                    // Groups and items are written in index order. The loader adds them back in
                    // the order it visits the children.
                    ConfigNode groupNode = node.AddChild(ResourceLookup.lty(805012));
                    groupNode.AddAttribute(ResourceLookup.lty(805030), group.GetName());
                    for (int itemIndex = 0; itemIndex < group.GetCount(); itemIndex++)
                    {
                        ReinforcementItem item = group.GetItem(itemIndex);
                        ConfigNode itemNode = groupNode.AddChild(ResourceLookup.lty(805042));
                        // Written by name, so the loader's ParseEnum can read it back.
                        itemNode.AddString(ResourceLookup.lty(805056), Enum.GetName(typeof(LayerType), item.LayerType));
                        itemNode.AddDouble(ResourceLookup.lty(805068), item.Thickness);
                        itemNode.AddDouble(ResourceLookup.lty(805084), item.Length);
                        itemNode.AddDouble(ResourceLookup.lty(805098), item.Weight);
                        itemNode.AddDouble(ResourceLookup.lty(805108), item.Pitch);
                        itemNode.AddDouble(ResourceLookup.lty(805118), item.Offset);
                        MaterialListSerializer.SaveMaterial(itemNode.AddChild(ResourceLookup.lty(805130)), item.Material);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for saving, the counterpart of LoadFromDocument. It writes the general
        /// calculation's entries straight onto the node, then the group-state and reinforcement
        /// children, then the current index, selected index and dirty flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveToDocument(ConfigNode node, CalculationSolution solution)
        {
            if (ResourceLookup.ltx(4708))
            {
            }
            else
            {
                // Solutions without a general calculation save no general entries; the remaining
                // parts are still written.
                GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
                bool flag = calculation != null;
                if (flag)
                {
                    this.SaveGeneralCalculation(calculation, node);
                }
                // Group states are written before reinforcement here, while loading reads
                // reinforcement first. This order does not matter because the loader looks each
                // child up by key.
                this.SaveGroupStates(node.AddChild(ResourceLookup.lty(805322)), solution.Calculations);
                this.SaveReinforcement(node.AddChild(ResourceLookup.lty(805362)), solution.GetParameters());
                node.AddInt(ResourceLookup.lty(805382), solution.CurrentCalculation);
                node.AddInt(ResourceLookup.lty(805422), solution.GetSelectedCalculation());
                // The dirty flag is saved as it stands and restored on load, with true as the
                // fallback when the entry is missing.
                node.AddBool(ResourceLookup.lty(805454), solution.GetDirty());
            }
        }
    }
}
