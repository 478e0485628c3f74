/*
 * Maps a CalculationSession to and from a ConfigNode tree. LoadFromDocument and SaveToDocument are
 * the entry points, and each hands work to paired private Load/Save helpers: one for the general
 * calculation's values, one for the reinforcement groups and one for the per-calculation enabled
 * flags. Each entry point then handles the session's current calculation, view position and
 * maximized state directly. Every key name comes from ResourceLookup.GetString by number, and
 * enums are stored as integers except LayerType, which is stored by name. Loading the general
 * calculation clears it first and appends only the values present in the node. When one particular
 * key is empty, intensities can be rebuilt from a transport section using the two static lookup
 * tables.
 */
using System;
using System.Collections.Generic;

using RoadBed.Calculations.BitumSelector;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;

using App.Serialization.ReductionFactors;
using App.Tree;
using CalculationModel;
using CalculationSessions2;
using Documents3;
using LayerSolver;
using LoadingDocuments;
using Localization;
using MaterialDocuments;
using ReinforcementGroups;
using ReinforcementItems;
using ReinforcementLists;
using Serialization;

namespace RoadBed.Persistence5
{
    /// <summary>
    /// Serializer for calculation settings, intensities, construction layers and reinforcement groups.
    /// </summary>
    internal class RoadBedCalculationSerializer : DocumentMapper<CalculationSession>
    {
        /// <summary>
        /// Single shared instance; the class has no instance fields, so one object serves every
        /// load and save.
        /// </summary>
        public static readonly RoadBedCalculationSerializer Instance = new RoadBedCalculationSerializer();

        /// <summary>
        /// Display names paired by index with the columns of TransportFactors; entry n names the
        /// n-th intensity rebuilt from the transport section in LoadGeneralCalculation. Both tables
        /// hold 13 entries, and reordering one without the other pairs names with the wrong
        /// factors.
        /// </summary>
        private static readonly String[] TransportNames = new String[]
        {
                   RoadBed.Properties.Resources.sPnstAuto1,
                   RoadBed.Properties.Resources.sPnstAuto2,
                   RoadBed.Properties.Resources.sPnstAuto3,
                   RoadBed.Properties.Resources.sPnstAuto4,
                   RoadBed.Properties.Resources.sPnstAuto5,
                   RoadBed.Properties.Resources.sPnstAuto6,
                   RoadBed.Properties.Resources.sPnstAuto7,
                   RoadBed.Properties.Resources.sPnstAuto8,
                   RoadBed.Properties.Resources.sPnstAuto9,
                   RoadBed.Properties.Resources.sPnstAuto10,
                   RoadBed.Properties.Resources.sPnstAuto11,
                   RoadBed.Properties.Resources.sPnstAuto12,
                   RoadBed.Properties.Resources.sPnstAuto13
        };

        /// <summary>
        /// Two rows of 13 factors. The row is chosen by the loading's Handle in
        /// LoadGeneralCalculation, and the column by the running index of matching transport
        /// children. For example, on row 1 the first matching child gets factor 0.02 and the fourth
        /// gets 4.41.
        /// </summary>
        private static readonly Double[,] TransportFactors = new Double[,]{
            { 0.01, 0.6, 2.49, 3.62, 1.81, 2.15, 2.39, 4.13, 6.48, 4.7, 7.94, 8.47, 0.75},
            { 0.02, 1.11, 3.18, 4.41, 2.98, 4.03, 3.62, 5.56, 7.42, 6.15, 8.93, 9.94, 1.46}
        };

        /// <summary>
        /// Sets each calculation's enabled flag from a bool stored under that calculation's name. A
        /// null node leaves every flag untouched. In a present node, a name with no entry yields
        /// false, so that calculation loads as disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadCalculationStates(ConfigNode node, CalculationCollection calculations)
        {
            if (node == null)
                return;

            for (int i = 0; i < calculations.GetCount(); i++)
            {
                CalculationCollection.CalculationGroup group = calculations.GetCalculation(i);
                // The key is the name from GetCalculationName, the same one SaveCalculationStates
                // writes, so renaming a calculation drops its saved flag.
                group.SetEnabled(node.GetBool(calculations.GetCalculationName(i), false));
            }
        }

        /// <summary>
        /// Writes one bool per calculation, keyed by its name, in collection order;
        /// LoadCalculationStates reads them back by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveCalculationStates(ConfigNode node, CalculationCollection calculations)
        {
            for (int i = 0; i < calculations.GetCount(); i++)
            {
                CalculationCollection.CalculationGroup group = calculations.GetCalculation(i);
                node.AddBool(calculations.GetCalculationName(i), group.IsEnabled());
            }
        }

        /// <summary>
        /// Rebuilds the GeneralCalculation's value set from the node. Most settings are read as
        /// nullables and appended only when present, with enum settings cast back from the stored
        /// integer, so an absent key leaves no value and SaveGeneralCalculation's TryGetValue later
        /// skips it as well. Only the first two strings, the CalculationType, the intensity mode
        /// and one bool are appended on every load, using defaults when missing. Construction
        /// layers are read last, behind early return points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadGeneralCalculation(GeneralCalculation calculation, ConfigNode node)
        {
            // Clearing first drops values left from an earlier document, since every later step
            // only appends.
            calculation.Clear();
            // Both strings fall back to String.Empty, so these two entries exist after every load
            // even when the node lacks them.
            calculation.AppendValue(ResourceLookup.GetString(853710), node.GetString(
                ResourceLookup.GetString(853736), String.Empty));
            calculation.AppendValue(ResourceLookup.GetString(853760), node.GetString(
                ResourceLookup.GetString(853786), String.Empty));

            int? intValue;
            double? doubleValue;
            bool? boolValue;

            // The stored integer is cast directly to the enum, so the numeric values of these enum
            // members are part of the saved format; renumbering them changes what existing files
            // mean.
            intValue = node.GetNullableInt(ResourceLookup.GetString(853810));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(853850), (CalculationOptions)intValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(853892));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(853934), (ConstructionOptions)intValue.Value);
            // Unlike the other enum settings, CalculationType always gets a value: a missing key
            // falls back to CalculationType.Normal.
            intValue = node.GetNullableInt(ResourceLookup.GetString(853978));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854012), (CalculationType)intValue.Value);
            else
                calculation.AppendValue(ResourceLookup.GetString(854048), CalculationType.Normal);
            intValue = node.GetNullableInt(ResourceLookup.GetString(854084));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854096), (Zone)intValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(854108));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854130), (TerraType)intValue.Value);
            // This step uses the same two resource numbers as the matching step in
            // SaveGeneralCalculation, with roles swapped. The node key read here is the one Save
            // writes, and the value key appended here is the one Save looks up, so this TerraType
            // round-trips.
            intValue = node.GetNullableInt(ResourceLookup.GetString(854154));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854176), (TerraType)intValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(854200));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854224), (ReliefType)intValue.Value);
            // Doubles are appended exactly as read; no range check or conversion happens here.
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(854250));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854264), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(854300));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854344), doubleValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(854392));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854428), (RegionDaysNumber)intValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(854468));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854510), doubleValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(854554));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854574), (Category)intValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(854594));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854610), (Strips)intValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(854626));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854652), (RoadBedType)intValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(854680));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854708), doubleValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(854738));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854766), (EarthBedType)intValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(854798));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854828), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(854860));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854886), doubleValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(854914));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(854950), (CompactionFactor)intValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(854988));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855044), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855102));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855124), doubleValue.Value);
            boolValue = node.GetNullableBool(ResourceLookup.GetString(855148));
            if (boolValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855200), boolValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855254));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855292), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855340));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855384), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855438));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855478), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855528));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855570), doubleValue.Value);

            // Declared outside the block because its presence and its Handle later decide whether
            // intensities are rebuilt from the transport section.
            Loading loading = null;
            // When the key reports non-empty, a Loading is built from the child node. Its
            // constructor receives a string read from that child, LoadingSerializer then fills the
            // rest from the same child, and the finished object is appended as one value.
            if (!node.IsEmpty(ResourceLookup.GetString(855622)))
            {
                ConfigNode loadingNode = node.FindChild(ResourceLookup.GetString(855640));
                loading = new Loading(loadingNode.GetString(ResourceLookup.GetString(855658), String.Empty));
                LoadingListSerializer.LoadingSerializer.Instance.LoadFromDocument(loadingNode, loading);
                calculation.AppendValue(ResourceLookup.GetString(855674), loading);
            }
            // LoadingOptions is read on its own, whether or not a Loading was found above.
            intValue = node.GetNullableInt(ResourceLookup.GetString(855692));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855724), (LoadingOptions)intValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855758));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855788), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855822));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855852), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855886));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855910), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855936));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855952), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(855970));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855976), doubleValue.Value);
            // These three settings are plain integers, appended without any enum cast.
            intValue = node.GetNullableInt(ResourceLookup.GetString(855982));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(855988), intValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(855994));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(856004), intValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(856014));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(856036), intValue.Value);

            // The mode string defaults to another resource string. Both branches below append it,
            // but the transport path may overwrite it first.
            String intensityMode = node.GetString(ResourceLookup.GetString(856060), ResourceLookup.GetString(856108));
            List<IntensityValue> list = new List<IntensityValue>();
            // Chooses the intensity source. When this key is empty, intensities come from an
            // optional intensities child list and may then be replaced by entries derived from a
            // transport section. Otherwise the mode read above is kept and the intensities child
            // list is read directly.
            if (node.IsEmpty(ResourceLookup.GetString(856122)))
            {
                // In this branch the intensities list is optional and is guarded by an IsEmpty
                // test.
                if (!node.IsEmpty(ResourceLookup.GetString(856156)))
                {
                    ConfigNode intensitiesNode = node.FindChild(ResourceLookup.GetString(856198));
                    foreach (ConfigNode child in intensitiesNode.Children)
                    {
                        // Only children whose name matches, compared case-insensitively with the
                        // invariant culture, become entries; any other child is skipped.
                        if (child.Name.Equals(ResourceLookup.GetString(856240),
                            StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Each entry gets a fresh ReductionFactor filled from its own child
                            // node, a name defaulting to String.Empty and a value defaulting to
                            // 0.0.
                            ReductionFactor factor = new ReductionFactor();
                            ReductionFactorSerializer.Instance.LoadFromDocument(child.FindChild(ResourceLookup.GetString(856256)), factor);
                            list.Add(new IntensityValue(child.GetString(ResourceLookup.GetString(856290), String.Empty),
                                factor, child.GetDouble(ResourceLookup.GetString(856302), 0.0)));
                        }
                    }
                }

                // The transport path needs the loading parsed earlier; without one, whatever list
                // was read above stands.
                if (loading != null)
                {
                    if (!node.IsEmpty(ResourceLookup.GetString(856316)))
                    {
                        // The transport section replaces any entries read from the intensities
                        // list rather than adding to them.
                        list.Clear();
                        int factorRow;
                        // The loading's Handle picks both the mode string and the TransportFactors
                        // row. A Handle equal to this resource string selects row 0; any other
                        // Handle selects row 1.
                        if (loading.Handle.Equals(ResourceLookup.GetString(856366)))
                        {
                            intensityMode = ResourceLookup.GetString(856380);
                            factorRow = 0;
                        }
                        else
                        {
                            intensityMode = ResourceLookup.GetString(856428);
                            factorRow = 1;
                        }

                        ConfigNode transportNode = node.FindChild(ResourceLookup.GetString(856476));
                        // index advances only on matching children, so it counts transport entries
                        // rather than child nodes. Example: with factorRow 0, the third matching
                        // child becomes an IntensityValue named TransportNames[2], with factor
                        // 2.49 and the child's own stored value.
                        int index = 0;
                        foreach (ConfigNode child in transportNode.Children)
                        {
                            if (child.Name.Equals(ResourceLookup.GetString(856526), StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Here the factor is a table double, whereas the other two paths
                                // pass a loaded ReductionFactor; the stored value defaults to 0.0.
                                list.Add(new IntensityValue(TransportNames[index], TransportFactors[factorRow, index],
                                    child.GetDouble(ResourceLookup.GetString(856542), 0.0)));
                                ++index;
                            }
                        }
                    }
                }

                // Appended whether or not the transport path ran, so the mode is present after
                // every load.
                calculation.AppendValue(ResourceLookup.GetString(856556), intensityMode);
            }
            else
            {
                // In this branch the mode is kept exactly as read from the node.
                calculation.AppendValue(ResourceLookup.GetString(856608), intensityMode);
                ConfigNode intensitiesNode = node.FindChild(ResourceLookup.GetString(856660));
                foreach (ConfigNode child in intensitiesNode.Children)
                {
                    if (child.Name.Equals(ResourceLookup.GetString(856694), StringComparison.InvariantCultureIgnoreCase))
                    {
                        ReductionFactor factor = new ReductionFactor();
                        ReductionFactorSerializer.Instance.LoadFromDocument(child.FindChild(ResourceLookup.GetString(856710)), factor);
                        list.Add(new IntensityValue(child.GetString(ResourceLookup.GetString(856744), String.Empty),
                            factor, child.GetDouble(ResourceLookup.GetString(856756), 0.0)));
                    }
                }
            }

            // An empty list is not appended, so a calculation with no intensities has no intensity
            // value at all, and Save then writes no intensities child for it.
            if (list.Count > 0)
                calculation.AppendValue(ResourceLookup.GetString(856770), list.ToArray());
            // The settings from here on follow the same pattern: read as nullable, appended only
            // when present.
            intValue = node.GetNullableInt(ResourceLookup.GetString(856806));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(856832), intValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(856860));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(856886), (SafetyPercent)intValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(856914));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(856938), (TrafficSpeed)intValue.Value);
            boolValue = node.GetNullableBool(ResourceLookup.GetString(856964));
            if (boolValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(856986), boolValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857010));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857030), doubleValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(857052));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857080), (DrainageType)intValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857110));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857142), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857176));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857220), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857268));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857308), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857352));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857392), doubleValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(857436));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857464), (ArrangementsType)intValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857492));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857528), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857566));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857588), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857612));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857648), doubleValue.Value);
            intValue = node.GetNullableInt(ResourceLookup.GetString(857686));
            if (intValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857716), (CrossRoadType)intValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857750));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857786), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857824));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857860), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857898));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857924), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(857952));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(857976), doubleValue.Value);
            doubleValue = node.GetNullableDouble(ResourceLookup.GetString(858002));
            if (doubleValue.HasValue)
                calculation.AppendValue(ResourceLookup.GetString(858030), doubleValue.Value);
            // Always appended, defaulting to true when the key is missing.
            calculation.AppendValue(ResourceLookup.GetString(858060),
                node.GetBool(ResourceLookup.GetString(858086), true));
            // Nothing after this point runs when the layers key is empty, so any new setting must
            // be read above this return.
            if (node.IsEmpty(ResourceLookup.GetString(858110)))
                return;
            List<ConstructionLayer> constructionLayerList = new List<ConstructionLayer>();
            ConfigNode layersNode = node.FindChild(ResourceLookup.GetString(858126));
            // Every child of the layers node becomes one layer, in document order and without a
            // name filter.
            foreach (ConfigNode layerNode in layersNode.Children)
            {
                Material material = MaterialListSerializer.LoadMaterial(
                    layerNode.FindChild(ResourceLookup.GetString(858142)));
                // LayerType is stored by name. A missing name uses a default resource string, and
                // LayerType.MainBase is passed to ParseEnum as the fallback.
                LayerType layerType = VersionedSerializer.ParseEnum<LayerType>(
                    layerNode.GetString(
                        ResourceLookup.GetString(858162), ResourceLookup.GetString(858174)),
                    LayerType.MainBase);
                // The three doubles default to 0.0; for each layer, SaveGeneralCalculation writes
                // Height, Price and AgeFactor.
                constructionLayerList.Add(
                    new ConstructionLayer(material, layerType,
                        layerNode.GetDouble(ResourceLookup.GetString(858184), 0.0),
                        layerNode.GetDouble(ResourceLookup.GetString(858200), 0.0),
                        layerNode.GetDouble(ResourceLookup.GetString(858214), 0.0)));
            }

            // A layers node without children adds no value, so Save later finds no layer list and
            // writes no layers child.
            if (constructionLayerList.Count <= 0)
                return;
            calculation.AppendValue(ResourceLookup.GetString(858236), constructionLayerList);
        }

        /// <summary>
        /// Writes each value the calculation holds, with one TryGetValue per setting, skipping any
        /// that is absent. Enums are written as Int32. The loading, intensities and layers become
        /// child nodes, each written by its own serializer. LoadGeneralCalculation reads all of
        /// this back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveGeneralCalculation(GeneralCalculation calculation, ConfigNode node)
        {
            String stringValue;
            CalculationType calculationType;
            CalculationOptions calculationOptions;
            ConstructionOptions constructionOptions;
            Zone zone;
            TerraType terraType;
            ReliefType reliefType;
            Double doubleValue;
            RegionDaysNumber regionDays;
            Category category;
            Strips strips;
            RoadBedType roadBedType;
            EarthBedType earthBedType;
            CompactionFactor compactionFactor;
            Boolean boolValue;
            Int32 intValue;
            SafetyPercent safetyPercent;
            TrafficSpeed trafficSpeed;
            Loading loading;
            LoadingOptions loadingOptions;
            IList<IntensityValue> intensities;
            DrainageType drainageType;
            ArrangementsType arrangementsType;
            CrossRoadType crossRoadType;
            IList<ConstructionLayer> layers;

            // Strings are written as stored; on load, a missing one comes back as String.Empty
            // rather than as absent.
            if (calculation.TryGetValue(ResourceLookup.GetString(858278), out stringValue))
                node.AddString(ResourceLookup.GetString(858304), stringValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(858328), out stringValue))
                node.AddString(ResourceLookup.GetString(858354), stringValue);

            // Enum values are cast to Int32, the same integers LoadGeneralCalculation casts back
            // to each enum.
            if (calculation.TryGetValue(ResourceLookup.GetString(858378), out calculationType))
                node.AddInt(ResourceLookup.GetString(858414), (Int32)calculationType);

            if (calculation.TryGetValue(ResourceLookup.GetString(858448), out calculationOptions))
                node.AddInt(ResourceLookup.GetString(858490), (Int32)calculationOptions);

            if (calculation.TryGetValue(ResourceLookup.GetString(858530), out constructionOptions))
                node.AddInt(ResourceLookup.GetString(858574), (Int32)constructionOptions);

            if (calculation.TryGetValue(ResourceLookup.GetString(858616), out zone))
                node.AddInt(ResourceLookup.GetString(858628), (Int32)zone);

            if (calculation.TryGetValue(ResourceLookup.GetString(858640), out terraType))
                node.AddInt(ResourceLookup.GetString(858664), (Int32)terraType);

            // Uses the same resource numbers as the mirrored step in LoadGeneralCalculation. The
            // value key looked up here is the one Load appends under, and the node key written is
            // the one Load reads.
            if (calculation.TryGetValue(ResourceLookup.GetString(854176), out terraType))
                node.AddInt(ResourceLookup.GetString(854154), (Int32)terraType);

            if (calculation.TryGetValue(ResourceLookup.GetString(858686), out reliefType))
                node.AddInt(ResourceLookup.GetString(858712), (Int32)reliefType);

            if (calculation.TryGetValue(ResourceLookup.GetString(858736), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(858772), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(858786), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(858834), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(858878), out regionDays))
                node.AddInt(ResourceLookup.GetString(858918), (Int32)regionDays);

            if (calculation.TryGetValue(ResourceLookup.GetString(858954), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(858998), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(859040), out category))
                node.AddInt(ResourceLookup.GetString(859060), (Int32)category);

            if (calculation.TryGetValue(ResourceLookup.GetString(859080), out strips))
                node.AddInt(ResourceLookup.GetString(859096), (Int32)strips);

            if (calculation.TryGetValue(ResourceLookup.GetString(859112), out roadBedType))
                node.AddInt(ResourceLookup.GetString(859140), (Int32)roadBedType);

            if (calculation.TryGetValue(ResourceLookup.GetString(859166), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(859196), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(859224), out earthBedType))
                node.AddInt(ResourceLookup.GetString(859256), (Int32)earthBedType);

            if (calculation.TryGetValue(ResourceLookup.GetString(859284), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(859316), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(859346), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(859374), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(859400), out compactionFactor))
                node.AddInt(ResourceLookup.GetString(859438), (Int32)compactionFactor);

            if (calculation.TryGetValue(ResourceLookup.GetString(859474), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(859532), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(859588), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(859612), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(859634), out boolValue))
                node.AddBool(ResourceLookup.GetString(859688), boolValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(859740), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(859788), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(859826), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(859880), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(859924), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(859974), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860014), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(860066), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860108), out intValue))
                node.AddInt(ResourceLookup.GetString(860136), intValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860162), out safetyPercent))
                node.AddInt(ResourceLookup.GetString(860190), (Int32)safetyPercent);

            if (calculation.TryGetValue(ResourceLookup.GetString(860216), out trafficSpeed))
                node.AddInt(ResourceLookup.GetString(860242), (Int32)trafficSpeed);

            if (calculation.TryGetValue(ResourceLookup.GetString(860266), out boolValue))
                node.AddBool(ResourceLookup.GetString(860290), boolValue);

            // The loading is written as a child node by LoadingSerializer, which Load reads back
            // into a new Loading.
            if (calculation.TryGetValue(ResourceLookup.GetString(860312), out loading))
                LoadingListSerializer.LoadingSerializer.Instance.SaveToDocument(node.AddChild(ResourceLookup.GetString(860330)), loading);

            if (calculation.TryGetValue(ResourceLookup.GetString(860348), out loadingOptions))
                node.AddInt(ResourceLookup.GetString(860382), (Int32)loadingOptions);

            if (calculation.TryGetValue(ResourceLookup.GetString(860414), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(860448), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860478), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(860512), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860542), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(860568), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860592), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(860610), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860626), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(860632), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860638), out intValue))
                node.AddInt(ResourceLookup.GetString(860644), intValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860650), out intValue))
                node.AddInt(ResourceLookup.GetString(860660), intValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860670), out intValue))
                node.AddInt(ResourceLookup.GetString(860694), intValue);

            // This string is written whichever way it was set on load, including a mode chosen
            // from the loading's Handle.
            if (calculation.TryGetValue(ResourceLookup.GetString(860716), out stringValue))
                node.AddString(ResourceLookup.GetString(860768), stringValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(860816), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(860838), doubleValue);

            // Intensities are always written as an intensities child, with one named child per
            // entry holding the name, a ReductionFactor child and the value. No transport section
            // is written, whichever way the entries were built on load.
            if (calculation.TryGetValue(ResourceLookup.GetString(860858), out intensities))
            {
                ConfigNode intensitiesNode = node.AddChild(ResourceLookup.GetString(860894));
                for (Int32 i = 0; i < intensities.Count; i++)
                {
                    IntensityValue intensity = intensities[i];
                    ConfigNode intensityNode = intensitiesNode.AddChild(ResourceLookup.GetString(860936));
                    intensityNode.AddString(ResourceLookup.GetString(860952), intensity.Name);
                    ReductionFactorSerializer.Instance.SaveToDocument(intensityNode.AddChild(ResourceLookup.GetString(860964)), intensity.Factor);
                    intensityNode.AddDouble(ResourceLookup.GetString(860998), intensity.Value);
                }
            }

            if (calculation.TryGetValue(ResourceLookup.GetString(861012), out drainageType))
                node.AddInt(ResourceLookup.GetString(861042), (Int32)drainageType);

            if (calculation.TryGetValue(ResourceLookup.GetString(861070), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861104), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861136), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861184), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861228), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861272), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861312), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861356), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861396), out arrangementsType))
                node.AddInt(ResourceLookup.GetString(861424), (Int32)arrangementsType);

            if (calculation.TryGetValue(ResourceLookup.GetString(861452), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861490), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861526), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861550), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861572), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861610), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861646), out crossRoadType))
                node.AddInt(ResourceLookup.GetString(861680), (Int32)crossRoadType);

            if (calculation.TryGetValue(ResourceLookup.GetString(861710), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861748), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861784), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861822), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861858), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861886), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861912), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861938), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(861962), out doubleValue))
                node.AddDouble(ResourceLookup.GetString(861992), doubleValue);

            if (calculation.TryGetValue(ResourceLookup.GetString(862020), out boolValue))
                node.AddBool(ResourceLookup.GetString(862046), boolValue);

            // Each layer is written as a child holding three doubles, its LayerType name from
            // Enum.GetName, and a material child from MaterialListSerializer. Storing the name
            // keeps the type independent of enum numbers but ties the format to member names.
            if (calculation.TryGetValue(ResourceLookup.GetString(862070), out layers))
            {
                ConfigNode layersNode = node.AddChild(ResourceLookup.GetString(862112));
                for (Int32 i = 0; i < layers.Count; i++)
                {
                    ConfigNode layerNode = layersNode.AddChild(ResourceLookup.GetString(862128));
                    ConstructionLayer layer = layers[i];
                    layerNode.AddDouble(ResourceLookup.GetString(862142), layer.Height);
                    layerNode.AddDouble(ResourceLookup.GetString(862158), layer.Price);
                    layerNode.AddDouble(ResourceLookup.GetString(862172), layer.AgeFactor);
                    layerNode.AddString(ResourceLookup.GetString(862194), Enum.GetName(typeof(LayerType), layer.LayerType));
                    MaterialListSerializer.SaveMaterial(layerNode.AddChild(ResourceLookup.GetString(862206)), layer.Material);
                }
            }
        }

        /// <summary>
        /// Replaces all reinforcement groups with those in the node: one group per child, one item
        /// per grandchild. The list is cleared first, even for a null node, and if nothing was
        /// loaded a single default group is added, so groups is never left empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadReinforcement(ConfigNode node, ReinforcementGroupList groups)
        {
            groups.Clear();
            if (node != null)
            {
                foreach (ConfigNode groupNode in node.Children)
                {
                    ReinforcementGroup group = groups.AddGroup();
                    // The group name comes from an attribute rather than a child value, matching
                    // AddAttribute in SaveReinforcement.
                    group.SetName(groupNode.FindAttribute(ResourceLookup.GetString(862226)).Value);
                    foreach (ConfigNode itemNode in groupNode.Children)
                    {
                        // Each item is read field by field: the material from a child node,
                        // LayerType by name with MainBase as the fallback, and five doubles
                        // defaulting to 0.0.
                        ReinforcementItem item = default(ReinforcementItem);
                        item.Material = MaterialListSerializer.LoadMaterial(itemNode.FindChild(ResourceLookup.GetString(862238)));
                        item.LayerType = VersionedSerializer.ParseEnum<LayerType>(
                            itemNode.GetString(ResourceLookup.GetString(862258), ResourceLookup.GetString(862270)),
                            LayerType.MainBase);
                        item.Thickness = itemNode.GetDouble(ResourceLookup.GetString(862280), 0.0);
                        item.Length = itemNode.GetDouble(ResourceLookup.GetString(862296), 0.0);
                        item.Weight = itemNode.GetDouble(ResourceLookup.GetString(862310), 0.0);
                        item.Pitch = itemNode.GetDouble(ResourceLookup.GetString(862320), 0.0);
                        item.Offset = itemNode.GetDouble(ResourceLookup.GetString(862330), 0.0);
                        group.Add(item);
                    }
                }
            }

            // Runs after both a null node and a node with no children; the default group is named
            // by formatting sDefaultVariantName with 1.
            if (groups.GetCount() == 0)
            {
                ReinforcementGroup group = groups.AddGroup();
                group.SetName(String.Format(RoadBed.Properties.Resources.sDefaultVariantName, 1));
            }
        }

        /// <summary>
        /// Writes one child per group with its name as an attribute, and under it one child per
        /// item. The item layout mirrors what LoadReinforcement reads, with LayerType by name and
        /// the material as its own child.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveReinforcement(ConfigNode node, ReinforcementGroupList groups)
        {
            for (int i = 0; i < groups.GetCount(); i++)
            {
                ReinforcementGroup group = groups.GetGroup(i);
                ConfigNode groupNode = node.AddChild(ResourceLookup.GetString(862342));
                groupNode.AddAttribute(ResourceLookup.GetString(862360), group.GetName());
                for (int j = 0; j < group.GetCount(); j++)
                {
                    ReinforcementItem item = group.GetItem(j);
                    ConfigNode itemNode = groupNode.AddChild(ResourceLookup.GetString(862372));
                    itemNode.AddString(ResourceLookup.GetString(862386), Enum.GetName(typeof(LayerType), item.LayerType));
                    itemNode.AddDouble(ResourceLookup.GetString(862398), item.Thickness);
                    itemNode.AddDouble(ResourceLookup.GetString(862414), item.Length);
                    itemNode.AddDouble(ResourceLookup.GetString(862428), item.Weight);
                    itemNode.AddDouble(ResourceLookup.GetString(862438), item.Pitch);
                    itemNode.AddDouble(ResourceLookup.GetString(862448), item.Offset);
                    MaterialListSerializer.SaveMaterial(itemNode.AddChild(ResourceLookup.GetString(862460)), item.Material);
                }
            }
        }

        /// <summary>
        /// Restores a session in this order: general calculation values if the session has a
        /// general calculation, then reinforcement groups and enabled flags, then the current
        /// calculation, view position and maximized state, with defaults 0, 0 and true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LoadFromDocument(ConfigNode node, CalculationSession session)
        {
            // When no general calculation is returned, its values are not loaded, but
            // reinforcement, flags and view state still are.
            GeneralCalculation calculation =
                PavementUtilities.GetGeneralCalculation(session);

            if (calculation != null)
            {
                LoadGeneralCalculation(calculation, node);
            }

            // LoadReinforcement accepts a null node, clearing the groups and leaving one default
            // group, and LoadCalculationStates returns at once on null.
            LoadReinforcement(node.FindChild(ResourceLookup.GetString(862480)), session.GetState());
            LoadCalculationStates(node.FindChild(ResourceLookup.GetString(862500)), session.Calculations);
            // CurrentCalculation is set from a stored int, defaulting to 0, after the enabled
            // flags are in place.
            session.CurrentCalculation = node.GetInt(ResourceLookup.GetString(862540), 0);
            session.SetViewPosition(node.GetInt(ResourceLookup.GetString(862580), 0));
            session.SetMaximized(node.GetBool(ResourceLookup.GetString(862612), true));
        }

        /// <summary>
        /// Writes the session in the form LoadFromDocument reads. General values go directly on
        /// this node when the session has a general calculation; then come child nodes for the
        /// enabled flags and reinforcement groups, then three session settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SaveToDocument(ConfigNode node, CalculationSession session)
        {
            // If no general calculation is returned, its values are not written, while the
            // session-level entries still are.
            GeneralCalculation calculation =
                PavementUtilities.GetGeneralCalculation(session);
            if (calculation != null)
            {
                SaveGeneralCalculation(calculation, node);
            }
            SaveCalculationStates(node.AddChild(ResourceLookup.GetString(862652)), session.Calculations);
            SaveReinforcement(node.AddChild(ResourceLookup.GetString(862692)), session.GetState());
            // These three settings are written on every save, so their Load defaults apply only to
            // nodes written without them.
            node.AddInt(ResourceLookup.GetString(862712), session.CurrentCalculation);
            node.AddInt(ResourceLookup.GetString(862752), session.GetViewPosition());
            node.AddBool(ResourceLookup.GetString(862784), session.GetMaximized());
        }
    }
}
