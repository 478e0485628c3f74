/*
 * Maps a CalculationSession to and from a ConfigNode tree. SaveToDocument writes the session's
 * general calculation values, the enabled flag of each calculation group, the reinforcement group
 * list, and the current calculation, revision and locked state; LoadFromDocument reads the same
 * pieces back. General calculation values are flat entries on the session node, while calculation
 * flags and reinforcement groups each live in their own child node. Enum values are stored as
 * integers, except layer types, which are stored by name and parsed back. The public entry points
 * and most helpers branch on an lx.aii.ltx call before doing any work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;  


namespace CalculationStorage
{
    using Elvora.Cad.Foundation;
    using RoadBed.Calculations.Materials;
    using RoadBed.Calculations.Loadings;
    using RoadBed.Calculations.General;
    using RoadBed.Calculations.BitumSelector;
    using RoadBed.Calculations.Construction;
    using ReinforcementItems;
    using ReinforcementGroups;
    using ReinforcementLists;
    using App.Tree;
    using CalculationModel;
    using Calculations.Sessions;
    using Documents3;
    using MaterialDocuments;
    using Serialization;
    using LayerSolver;

    /// <summary>
    /// Keeps no fields, so every call works only on the ConfigNode and CalculationSession passed
    /// in, and one instance can serve any number of sessions.
    /// </summary>
    internal class CalculationDocumentSerializer: DocumentMapper<CalculationSession>
    {
        /// <summary>
        /// Shared instance for callers; since the class holds no state, sharing it carries no data
        /// from one load or save to the next.
        /// </summary>
        public static readonly CalculationDocumentSerializer Instance = new CalculationDocumentSerializer();

        #region Methods

        /// <summary>
        /// Sets each calculation group's enabled flag from a bool entry named after that group. A
        /// null node returns early and leaves every flag as it was. A node that lacks a group's
        /// entry disables that group, because the default is false. Entries that name no group in
        /// calcs are ignored. Example: with groups A and B and only A stored as true, A ends
        /// enabled and B disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadCalculations(ConfigNode node, CalculationCollection calcs)
        {
            if (node == null)
            {
                return	;
            }
            // Index i pairs each group with its name, so GetCalculation and GetCalculationName
            // must agree on order.
            for (int i = 0; i < calcs.GetCount(); ++i)
            {
                CalculationCollection.CalculationGroup calc = calcs.GetCalculation(i);
                calc.SetEnabled(node.GetBool(calcs.GetCalculationName(i), false)	);
            }
        }

        /// <summary>
        /// Writes one bool per calculation group, named by GetCalculationName and holding
        /// IsEnabled. ReadCalculations looks the flags up by the same names, so renaming a group
        /// leaves its stored flag unread, and the group then loads as disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteCalculations(ConfigNode node, CalculationCollection calcs)
        {
            for (int i = 0; i < calcs.GetCount(); ++i)
            {
                CalculationCollection.CalculationGroup calc = calcs.GetCalculation(i);
                node.AddBool(calcs.GetCalculationName(i), calc.IsEnabled());
            }     
        }

        /// <summary>
        /// Rebuilds the general calculation from flat entries on node; when lx.aii.ltx(4740) is
        /// true nothing happens. Otherwise the calculation is cleared, and each value is appended
        /// only if its entry exists, so a value missing from the document stays absent instead of
        /// taking a default. The exceptions are three strings, which are always appended with a
        /// fallback, and the calculation type, which falls back to its default. Each value is read
        /// from one entry name and appended under another name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadCalculation(RoadBed.Calculations.General.GeneralCalculation calculation, ConfigNode node)
        {
            if (lx.aii.ltx(4740))
            {
            }
            else
            {
                // Clearing first stops values from an earlier load or edit from surviving when the
                // document lacks them.
                calculation.Clear();
                // Both strings are appended even when their entries are absent, with an empty
                // string as fallback, so code that reads the calculation always finds them.
                calculation.AppendValue(lx.aii.lty(814140), node.GetString(lx.aii.lty(814166), string.Empty));
                calculation.AppendValue(lx.aii.lty(814190), node.GetString(lx.aii.lty(814216), string.Empty));
                // val0, val0d and val0b are scratch holders reused for every int, double and bool
                // entry; each read overwrites the previous value before it is tested.
                int? val0	= node.GetNullableInt(lx.aii.lty(814240));
                double? val0d;
                bool? val0b;
                if (val0.HasValue)
                {
                    // The stored integer is cast straight to the enum. A C# enum cast accepts any
                    // int, so whatever number was saved is the number restored.
                    calculation.AppendValue(lx.aii.lty(814280), (CalculationOptions)val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(814322));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814364), (RoadBed.Calculations.Construction.ConstructionOptions)val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(814408));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814442), (RoadBed.Calculations.General.CalculationType)val0.Value);
                }
                else
                {
                    // Only the calculation type gets a fallback. A missing entry appends
                    // default(CalculationType), the enum's zero value, so the calculation always
                    // holds a type after a load.
                    calculation.AppendValue(lx.aii.lty(814478), default(RoadBed.Calculations.General.CalculationType));
                }
                val0	= node.GetNullableInt(lx.aii.lty(814514));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814526), (RoadBed.Calculations.General.Zone)val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(814538));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814560), (RoadBed.Calculations.General.TerraType)val0.Value);
                }
                // A second TerraType value. WriteCalculation uses the same two lookup numbers
                // swapped: it reads value 814606 from the calculation and writes entry 814584,
                // which is exactly what this read consumes, so the value survives a save and load.
                val0	= node.GetNullableInt(lx.aii.lty(814584));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814606), (RoadBed.Calculations.General.TerraType)val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(814630));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814654), (RoadBed.Calculations.General.ReliefType)val0.Value);
                }
                // Doubles are appended as plain double values with no range check.
                val0d	= node.GetNullableDouble(lx.aii.lty(814680));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814694), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(814730));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814774), val0d.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(814822));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814858), (RoadBed.Calculations.General.RegionDaysNumber)val0.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(814898));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(814940), val0d.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(814984));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815004), (RoadBed.Calculations.General.Category)val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(815024));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815040), (RoadBed.Calculations.General.Strips)val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(815056));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815082), (RoadBed.Calculations.General.StripNumber)val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(815110));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815136), (RoadBed.Calculations.General.RoadBedType)val0.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(815164));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815192), val0d.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(815222));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815250), (RoadBed.Calculations.General.EarthBedType)val0.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(815282));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815312), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(815344));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815370), val0d.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(815398));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815434), (RoadBed.Calculations.General.CompactionFactor)val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(815472));
                if (val0.HasValue)
                {
                    // Appended as a raw int with no enum cast.
                    calculation.AppendValue(lx.aii.lty(815498), val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(815526));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815552), (RoadBed.Calculations.BitumSelector.SafetyPercent)val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(815580));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815604), (RoadBed.Calculations.BitumSelector.TrafficSpeed)val0.Value);
                }
                val0b	= node.GetNullableBool(lx.aii.lty(815630));
                if (val0b.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815652), val0b.Value);
                }
                // The loading is stored as a child node, not a flat entry, and is read only when
                // the IsEmpty check passes.
                if (!node.IsEmpty(lx.aii.lty(815676)))
                {
                    ConfigNode child = node.FindChild(lx.aii.lty(815694));
                    // The Loading is created from a string in the child, empty if absent;
                    // LoadingSerializer then fills in the rest from the same child.
                    Loading loading = new Loading(child.GetString(lx.aii.lty(815712), string.Empty));
                    LoadingDocuments.LoadingListSerializer.LoadingSerializer.Instance.LoadFromDocument(child, loading);
                    calculation.AppendValue(lx.aii.lty(815728), loading);
                }
                val0	= node.GetNullableInt(lx.aii.lty(815746));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815778), (RoadBed.Calculations.General.LoadingOptions)val0.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(815812));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815842), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(815876));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815906), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(815940));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(815964), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(815990));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816006), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(816024));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816030), val0d.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(816036));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816042), val0.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(816048));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816058), val0.Value);
                }
                // This string is always appended. When its entry is absent, the fallback from
                // lx.aii.lty(816168) is used instead of an empty string.
                calculation.AppendValue(lx.aii.lty(816068), node.GetString(lx.aii.lty(816120), lx.aii.lty(816168)));
                // Intensity values accept two layouts, checked in order. The first stores each
                // item's reduction factor as a plain number; the second stores it as a nested
                // child read by ReductionFactorSerializer. When the first layout's entry is
                // present, the second is never examined. WriteCalculation in this class writes
                // only the nested layout.
                List<IntensityValue> values = new List<IntensityValue>();
                if (!node.IsEmpty(lx.aii.lty(816182)))
                {
                    ConfigNode xIntensityValues = node.FindChild(lx.aii.lty(816218));
                    foreach (ConfigNode xIntensityValue in xIntensityValues.Children)
                    {
                        // Children whose names do not match, compared case-insensitively, are
                        // skipped, so other nodes in the same list are not read as intensity
                        // values.
                        if (xIntensityValue.Name.Equals(lx.aii.lty(816254), System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            // In this layout the factor is treated as a user value: HasUserValue
                            // is forced to true and UserValue is the stored number, or 0.0 if
                            // absent. The last double becomes the intensity value itself.
                            IntensityValue item = new IntensityValue(xIntensityValue.GetString(lx.aii.lty(816270), string.Empty), new ReductionFactor()
                            {
                                HasUserValue = true,
                                UserValue = xIntensityValue.GetDouble(lx.aii.lty(816282), 0.0)
                            }, xIntensityValue.GetDouble(lx.aii.lty(816296), 0.0));
                            values.Add(item);
                        }
                    }
                }
                else
                {
                    if (!node.IsEmpty(lx.aii.lty(816310)))
                    {
                        ConfigNode xIntensityValues = node.FindChild(lx.aii.lty(816344));
                        foreach (ConfigNode xIntensityValue in xIntensityValues.Children)
                        {
                            if (xIntensityValue.Name.Equals(lx.aii.lty(816378), System.StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A fresh factor is filled by ReductionFactorSerializer from the
                                // item's nested child; anything that serializer does not set keeps
                                // the ReductionFactor defaults.
                                ReductionFactor factor = new ReductionFactor();
                                App.Serialization.ReductionFactors.ReductionFactorSerializer.Instance.LoadFromDocument(xIntensityValue.FindChild(lx.aii.lty(816394)), factor);
                                values.Add(new IntensityValue(xIntensityValue.GetString(lx.aii.lty(816428), string.Empty), factor, xIntensityValue.GetDouble(lx.aii.lty(816440), 0.0)));
                            }
                        }
                    }
                    
                }
                // An empty list is not appended, so a document with no matching items leaves
                // intensity values absent, just like a missing entry. A non-empty list is stored
                // as an array.
                if (values.Count > 0)
                {
                    calculation.AppendValue(lx.aii.lty(816454), values.ToArray());
                }
                val0	= node.GetNullableInt(lx.aii.lty(816490));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816518), (RoadBed.Calculations.General.DrainageType)val0.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(816548));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816580), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(816614));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816658), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(816706));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816746), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(816790));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816830), val0d.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(816874));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816902), (RoadBed.Calculations.General.ArrangementsType)val0.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(816930));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(816966), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(817004));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(817026), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(817050));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(817086), val0d.Value);
                }
                val0	= node.GetNullableInt(lx.aii.lty(817124));
                if (val0.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(817154), (RoadBed.Calculations.General.CrossRoadType)val0.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(817188));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(817224), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(817262));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(817298), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(817336));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(817362), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(817390));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(817414), val0d.Value);
                }
                val0d	= node.GetNullableDouble(lx.aii.lty(817440));
                if (val0d.HasValue)
                {
                    calculation.AppendValue(lx.aii.lty(817468), val0d.Value);
                }
                // Layers are read from every child of the layers node, with no name filter like
                // the one applied to intensity items.
                if (!node.IsEmpty(lx.aii.lty(817498)))
                {
                    List<ConstructionLayer> layers = new List<ConstructionLayer>();
                    ConfigNode layersNode = node.FindChild(lx.aii.lty(817514));
                    foreach (ConfigNode layerNode in layersNode.Children)
                    {
                        // Each layer's material comes from a nested child loaded by
                        // MaterialListSerializer, the counterpart of SaveMaterial in
                        // WriteCalculation.
                        RoadBed.Calculations.Materials.Material material = MaterialListSerializer.LoadMaterial(layerNode.FindChild(lx.aii.lty(817530)));
                        // Layer type is stored as an enum name and handed to ParseEnum with
                        // default(LayerType) as its fallback. A missing entry is first replaced by
                        // the string from lx.aii.lty(817562).
                        RoadBed.Calculations.Construction.LayerType layerType = VersionedSerializer.ParseEnum<RoadBed.Calculations.Construction.LayerType>(
                            layerNode.GetString(lx.aii.lty(817550), lx.aii.lty(817562)), default(RoadBed.Calculations.Construction.LayerType));
                        // The three doubles default to 0.0 when missing, so a layer node holding
                        // only a material still yields a layer.
                        ConstructionLayer layer = new ConstructionLayer(material, layerType, layerNode.GetDouble(lx.aii.lty(817572), 0.0),
                            layerNode.GetDouble(lx.aii.lty(817588), 0.0), layerNode.GetDouble(lx.aii.lty(817602), 0.0));
                        layers.Add(layer);
                    }
                    // As with intensity values, an empty layer list is not appended, so the layers
                    // value stays absent.
                    if (layers.Count > 0)
                    {
                        calculation.AppendValue(lx.aii.lty(817624), layers);
                    }
                }
            }

        }

        /// <summary>
        /// Writes the general calculation's values as flat entries on node; nothing is written when
        /// lx.aii.ltx(4744) is true. Each value is fetched with TryGetValue and written only on
        /// success, so an absent value leaves no entry and loads back as absent. Enums are written
        /// as their int values, which ReadCalculation casts back, so renumbering an enum member
        /// changes what saved documents mean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteCalculation(RoadBed.Calculations.General.GeneralCalculation calculation, ConfigNode node)
        {
            if (lx.aii.ltx(4744))
            ;
			else
            {
                // These locals only receive TryGetValue output. snowDensity is reused for every
                // double and sProjectName for every string, so their names say nothing about which
                // value they hold at a given step.
                CalculationOptions calculationOptions;
                RoadBed.Calculations.Construction.ConstructionOptions constructionOptions;
                RoadBed.Calculations.General.CalculationType calculationType;
                string sProjectName;
                RoadBed.Calculations.General.Zone constructionClimateZone;
                RoadBed.Calculations.General.TerraType subgradeSoilType;
                RoadBed.Calculations.General.ReliefType terrainReliefType;
                double snowDensity;
                RoadBed.Calculations.General.RegionDaysNumber daysWithTemperaturesBelowMinusOne;
                RoadBed.Calculations.General.Category category;
                RoadBed.Calculations.General.Strips strips;
                RoadBed.Calculations.General.StripNumber stripNumber;

                RoadBed.Calculations.General.RoadBedType designedRoadBedType;
                RoadBed.Calculations.General.EarthBedType earthBedType;
                RoadBed.Calculations.General.CompactionFactor earthBedCompactionFactor;
                int bitumValue;
                RoadBed.Calculations.BitumSelector.SafetyPercent safetyPercent;
                RoadBed.Calculations.BitumSelector.TrafficSpeed trafficSpeed;
                bool assignCoating;
                RoadBed.Calculations.Loadings.Loading loading;
                RoadBed.Calculations.General.LoadingOptions loadingOptions;

                int legalAxisLoadValue;
                int legalDoubleAxisLoadValue;
                IList<RoadBed.Calculations.Loadings.IntensityValue> intensityValues;
                RoadBed.Calculations.General.DrainageType drainageTypeValue;
                RoadBed.Calculations.General.ArrangementsType arrangementsType;
                RoadBed.Calculations.General.CrossRoadType crossroadType;

                IList<RoadBed.Calculations.Construction.ConstructionLayer> layers;

                // Each value is fetched from the calculation under one name and written to the
                // node under another. For it to survive, ReadCalculation must read that node name
                // and append under the calculation name.
                if (calculation.TryGetValue<CalculationOptions>(lx.aii.lty(817666), out calculationOptions))
                    node.AddInt(lx.aii.lty(817708), (int)calculationOptions);

                if (calculation.TryGetValue<RoadBed.Calculations.Construction.ConstructionOptions>(lx.aii.lty(817748), out constructionOptions))
                    node.AddInt(lx.aii.lty(817792), (int)constructionOptions);

                if (calculation.TryGetValue<RoadBed.Calculations.General.CalculationType>(lx.aii.lty(817834), out calculationType))
                    node.AddInt(lx.aii.lty(817870), (int)calculationType);

                if (calculation.TryGetValue<string>(lx.aii.lty(817904), out sProjectName))
                    node.AddString(lx.aii.lty(817930), sProjectName);

                if (calculation.TryGetValue<string>(lx.aii.lty(817954), out sProjectName))
                    node.AddString(lx.aii.lty(817980), sProjectName);

                if (calculation.TryGetValue<RoadBed.Calculations.General.Zone>(lx.aii.lty(818004), out constructionClimateZone))
                    node.AddInt(lx.aii.lty(818016), (int)constructionClimateZone);

                if (calculation.TryGetValue<RoadBed.Calculations.General.TerraType>(lx.aii.lty(818028), out subgradeSoilType))
                    node.AddInt(lx.aii.lty(818052), (int)subgradeSoilType);

                // subgradeSoilType is reused here for the second soil value, whose two lookup
                // numbers match the second TerraType read in ReadCalculation, swapped.
                if (calculation.TryGetValue<RoadBed.Calculations.General.TerraType>(lx.aii.lty(814606), out subgradeSoilType))
                    node.AddInt(lx.aii.lty(814584), (int)subgradeSoilType);

                if (calculation.TryGetValue<RoadBed.Calculations.General.ReliefType>(lx.aii.lty(818074), out terrainReliefType))
                    node.AddInt(lx.aii.lty(818100), (int)terrainReliefType);

                if (calculation.TryGetValue<double>(lx.aii.lty(818124), out snowDensity))
                    node.AddDouble(lx.aii.lty(818160), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(818174), out snowDensity))
                    node.AddDouble(lx.aii.lty(818222), snowDensity);

                if (calculation.TryGetValue<RoadBed.Calculations.General.RegionDaysNumber>(lx.aii.lty(818266), out daysWithTemperaturesBelowMinusOne))
                    node.AddInt(lx.aii.lty(818306), (int)daysWithTemperaturesBelowMinusOne);

                if (calculation.TryGetValue<double>(lx.aii.lty(818342), out snowDensity))
                    node.AddDouble(lx.aii.lty(818386), snowDensity);

                if (calculation.TryGetValue<RoadBed.Calculations.General.Category>(lx.aii.lty(818428), out category))
                    node.AddInt(lx.aii.lty(818448), (int)category);

                if (calculation.TryGetValue<RoadBed.Calculations.General.Strips>(lx.aii.lty(818468), out strips))
                    node.AddInt(lx.aii.lty(818484), (int)strips);

                if (calculation.TryGetValue<RoadBed.Calculations.General.StripNumber>(lx.aii.lty(818500), out stripNumber))
                    node.AddInt(lx.aii.lty(818528), (int)stripNumber);

                if (calculation.TryGetValue<RoadBed.Calculations.General.RoadBedType>(lx.aii.lty(818554), out designedRoadBedType))
                    node.AddInt(lx.aii.lty(818582), (int)designedRoadBedType);

                if (calculation.TryGetValue<double>(lx.aii.lty(818608), out snowDensity))
                    node.AddDouble(lx.aii.lty(818638), snowDensity);

                if (calculation.TryGetValue<RoadBed.Calculations.General.EarthBedType>(lx.aii.lty(818666), out earthBedType))
                    node.AddInt(lx.aii.lty(818698), (int)earthBedType);


                if (calculation.TryGetValue<double>(lx.aii.lty(818726), out snowDensity))
                    node.AddDouble(lx.aii.lty(818758), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(818788), out snowDensity))
                    node.AddDouble(lx.aii.lty(818816), snowDensity);

                if (calculation.TryGetValue<RoadBed.Calculations.General.CompactionFactor>(lx.aii.lty(818842), out earthBedCompactionFactor))
                    node.AddInt(lx.aii.lty(818880), (int)earthBedCompactionFactor);


                if (calculation.TryGetValue<int>(lx.aii.lty(818916), out bitumValue))
                    node.AddInt(lx.aii.lty(818944), bitumValue);

                if (calculation.TryGetValue<RoadBed.Calculations.BitumSelector.SafetyPercent>(lx.aii.lty(818970), out safetyPercent))
                    node.AddInt(lx.aii.lty(818998), (int)safetyPercent);

                if (calculation.TryGetValue<RoadBed.Calculations.BitumSelector.TrafficSpeed>(lx.aii.lty(819024), out trafficSpeed))
                    node.AddInt(lx.aii.lty(819050), (int)trafficSpeed);

                if (calculation.TryGetValue<bool>(lx.aii.lty(819074), out assignCoating))
                    node.AddBool(lx.aii.lty(819098), assignCoating);

                // The loading goes into a new child node through LoadingSerializer, which is the
                // form ReadCalculation expects when it builds a Loading from a child.
                if (calculation.TryGetValue<RoadBed.Calculations.Loadings.Loading>(lx.aii.lty(819120), out loading))
                    LoadingDocuments.LoadingListSerializer.LoadingSerializer.Instance.SaveToDocument(node.AddChild(lx.aii.lty(819138)), loading);

                if (calculation.TryGetValue<RoadBed.Calculations.General.LoadingOptions>(lx.aii.lty(819156), out loadingOptions))
                    node.AddInt(lx.aii.lty(819190), (int)loadingOptions);


                if (calculation.TryGetValue<double>(lx.aii.lty(819222), out snowDensity))
                    node.AddDouble(lx.aii.lty(819256), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(819286), out snowDensity))
                    node.AddDouble(lx.aii.lty(819320), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(819350), out snowDensity))
                    node.AddDouble(lx.aii.lty(819376), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(819400), out snowDensity))
                    node.AddDouble(lx.aii.lty(819418), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(819434), out snowDensity))
                    node.AddDouble(lx.aii.lty(819440), snowDensity);

                if (calculation.TryGetValue<int>(lx.aii.lty(819446), out legalAxisLoadValue))
                    node.AddInt(lx.aii.lty(819452), legalAxisLoadValue);

                if (calculation.TryGetValue<int>(lx.aii.lty(819458), out legalDoubleAxisLoadValue))
                    node.AddInt(lx.aii.lty(819468), legalDoubleAxisLoadValue);

                if (calculation.TryGetValue<string>(lx.aii.lty(819478), out sProjectName))
                    node.AddString(lx.aii.lty(819530), sProjectName);

                // Intensity values are written only in the nested layout. Each item gets one child
                // holding its name, its reduction factor as a further child saved by
                // ReductionFactorSerializer, and its value.
                if (calculation.TryGetValue<IList<RoadBed.Calculations.Loadings.IntensityValue>>(lx.aii.lty(819578), out intensityValues))
                {
                    ConfigNode xValues = node.AddChild(lx.aii.lty(819614));
                    // Items are written in list order, and ReadCalculation adds them in child
                    // order, so the order survives a save and load.
                    for (int i = 0; i < intensityValues.Count; i++)
                    {
                        IntensityValue intensityValue = intensityValues[i];
                        ConfigNode child = xValues.AddChild(lx.aii.lty(819648));
                        child.AddString(lx.aii.lty(819664), intensityValue.Name);
                        App.Serialization.ReductionFactors.ReductionFactorSerializer.Instance.SaveToDocument(child.AddChild(lx.aii.lty(819676)), intensityValue.Factor);
                        child.AddDouble(lx.aii.lty(819710), intensityValue.Value);
                    }
                }

                if (calculation.TryGetValue<RoadBed.Calculations.General.DrainageType>(lx.aii.lty(819724), out drainageTypeValue))
                    node.AddInt(lx.aii.lty(819754), (int)drainageTypeValue);


                if (calculation.TryGetValue<double>(lx.aii.lty(819782), out snowDensity))
                    node.AddDouble(lx.aii.lty(819816), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(819848), out snowDensity))
                    node.AddDouble(lx.aii.lty(819896), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(819940), out snowDensity))
                    node.AddDouble(lx.aii.lty(819984), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(820024), out snowDensity))
                    node.AddDouble(lx.aii.lty(820068), snowDensity);

                if (calculation.TryGetValue<RoadBed.Calculations.General.ArrangementsType>(lx.aii.lty(820108), out arrangementsType))
                    node.AddInt(lx.aii.lty(820136), (int)arrangementsType);

                if (calculation.TryGetValue<double>(lx.aii.lty(820164), out snowDensity))
                    node.AddDouble(lx.aii.lty(820202), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(820238), out snowDensity))
                    node.AddDouble(lx.aii.lty(820262), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(820284), out snowDensity))
                    node.AddDouble(lx.aii.lty(820322), snowDensity);

                if (calculation.TryGetValue<RoadBed.Calculations.General.CrossRoadType>(lx.aii.lty(820358), out crossroadType))
                    node.AddInt(lx.aii.lty(820392), (int)crossroadType);

                if (calculation.TryGetValue<double>(lx.aii.lty(820422), out snowDensity))
                    node.AddDouble(lx.aii.lty(820460), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(820496), out snowDensity))
                    node.AddDouble(lx.aii.lty(820534), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(820570), out snowDensity))
                    node.AddDouble(lx.aii.lty(820598), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(820624), out snowDensity))
                    node.AddDouble(lx.aii.lty(820650), snowDensity);

                if (calculation.TryGetValue<double>(lx.aii.lty(820674), out snowDensity))
                    node.AddDouble(lx.aii.lty(820704), snowDensity);

                // Each layer gets one child, in list order, holding height, price and age factor
                // as doubles, the layer type by name, and the material as a nested child.
                if (calculation.TryGetValue<IList<RoadBed.Calculations.Construction.ConstructionLayer>>(lx.aii.lty(820732), out layers))
                {
                    ConfigNode layersNode = node.AddChild(lx.aii.lty(820774));
                    for (int i = 0; i < layers.Count; i++)
                    {
                        ConfigNode layerNode = layersNode.AddChild(lx.aii.lty(820790));
                        RoadBed.Calculations.Construction.ConstructionLayer layer = layers[i];
                        layerNode.AddDouble(lx.aii.lty(820804), layer.Height);
                        layerNode.AddDouble(lx.aii.lty(820820), layer.Price);
                        layerNode.AddDouble(lx.aii.lty(820834), layer.AgeFactor);
                        // Layer type is saved by name rather than by number, unlike the other
                        // enums, so it is read back with ParseEnum instead of a cast.
                        layerNode.AddString(lx.aii.lty(820856), Enum.GetName(typeof(RoadBed.Calculations.Construction.LayerType), layer.LayerType));
                        MaterialListSerializer.SaveMaterial(layerNode.AddChild(lx.aii.lty(820868)), layer.Material);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the reinforcement group list with the groups stored under node. Unlike the
        /// other gated methods, the work here runs when lx.aii.ltx(4748) is true and is skipped
        /// otherwise. Each child becomes a group named from an attribute, and each grandchild
        /// becomes an item in that group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void xReadCollection(ConfigNode node, ReinforcementGroupList items)
        {
            if (lx.aii.ltx(4748 ))
            {
                // Clearing happens before the null check, so a null node still empties the list
                // and then falls through to the default group.
                items.    Clear();
                if (node != null)
                foreach (ConfigNode child in node.Children)
                {
                    // Groups are added in child order, so group indexes after a load follow the
                    // order in which xWriteCollection wrote them.
                    ReinforcementGroup group = items.AddGroup();
                    group.SetName(child.FindAttribute(lx.aii.lty(820888)).Value);
                    foreach (ConfigNode itemNode in child.Children)
                    {
                        // Item fields are set one by one. Missing doubles read as 0.0, and the
                        // layer type uses the same name-based parse as construction layers.
                        ReinforcementItem item = default(ReinforcementItem);
                        item.Material = MaterialListSerializer.LoadMaterial(itemNode.FindChild(lx.aii.lty(820900)));
                        item.LayerType = VersionedSerializer.ParseEnum<RoadBed.Calculations.Construction.LayerType>(
                            itemNode.GetString(lx.aii.lty(820920), lx.aii.lty(820932)), default(RoadBed.Calculations.Construction.LayerType));
                        item.Thickness = itemNode.GetDouble(lx.aii.lty(820942), 0.0);
                        item.Length = itemNode.GetDouble(lx.aii.lty(820958), 0.0);
                        item.Weight = itemNode.GetDouble(lx.aii.lty(820972), 0.0);
                        item.Pitch = itemNode.GetDouble(lx.aii.lty(820982), 0.0);
                        item.Offset = itemNode.GetDouble(lx.aii.lty(820992), 0.0);
                        group.Add(item);
                    }
                }
                // Ensures at least one group after loading. An empty or null node yields a single
                // group whose name is sDefaultVariantName formatted with 1.
                if (items.GetCount() == 0)
                {
                    ReinforcementGroup group = items.AddGroup();
                    group.SetName(string.Format(RoadBed.Properties.Resources.sDefaultVariantName, 1));
                }
            }
        }
        
        /// <summary>
        /// Writes each reinforcement group as a child with its name as an attribute, plus one child
        /// per item holding the layer type by name, five doubles, and the material as a nested
        /// child. Nothing is written when lx.aii.ltx(4752) is true. Groups and items keep their
        /// order, so xReadCollection rebuilds them in the same sequence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void xWriteCollection(ConfigNode node, ReinforcementGroupList items)
        {
			if (lx.aii.ltx(4752))
			;
			else
            for (int i = 0; i < items.GetCount(); ++i)                
            {
                ReinforcementGroup group = items.GetGroup(i);  
                ConfigNode child = node.AddChild(lx.aii.lty(821004));
                child.AddAttribute(lx.aii.lty(821022), group.GetName());
                for (int j = 0; j < group.GetCount(); ++j)
                {
                    ReinforcementItem item = group.GetItem(j);
                    ConfigNode itemNode = child.AddChild(lx.aii.lty(821034));
                    itemNode.AddString(lx.aii.lty(821048), Enum.GetName(typeof(RoadBed.Calculations.Construction.LayerType), item.LayerType));
                    itemNode.AddDouble(lx.aii.lty(821060), item.Thickness);
                    itemNode.AddDouble(lx.aii.lty(821076), item.Length);
                    itemNode.AddDouble(lx.aii.lty(821090), item.Weight);
                    itemNode.AddDouble(lx.aii.lty(821100), item.Pitch);
                    itemNode.AddDouble(lx.aii.lty(821110), item.Offset);
                    MaterialListSerializer.SaveMaterial(itemNode.AddChild(lx.aii.lty(821122)), item.Material);
                }
            }     
        }

		/// <summary>
		/// Restores a session from node when lx.aii.ltx(4756) is false. The general calculation is
		/// read only if PavementUtilities finds one for the session. Reinforcement groups and
		/// calculation flags come from their own child nodes. Then the current calculation index,
		/// revision and locked state are set, with defaults of 0, 0 and true, so a document without
		/// the locked entry opens locked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LoadFromDocument(ConfigNode node, CalculationSession service)
        {
            if (lx.aii.ltx(4756))
            ;
            else
            {
                RoadBed.Calculations.General.GeneralCalculation objCalculation = PavementUtilities.GetGeneralCalculation(service);
                if (objCalculation != null)
                {
                    this.ReadCalculation(objCalculation, node);
                }
                // If FindChild returns null, ReadCalculations leaves the flags unchanged, and
                // xReadCollection, when its body runs, ends with only the default group.
                this.xReadCollection(node.FindChild(lx.aii.lty(821142)), service.GetSettings());
                this.ReadCalculations(node.FindChild(lx.aii.lty(821162)), service.Calculations);
                service.CurrentCalculation = node.GetInt(lx.aii.lty(821202), 0);
                service.SetRevision(node.GetInt(lx.aii.lty(821242), 0));
                // The default here is true, which is why SaveToDocument always writes the locked
                // state explicitly.
                service.SetLocked(node.GetBool(lx.aii.lty(821274), true));
            }
        }
        
		/// <summary>
		/// Writes the session into node when lx.aii.ltx(4760) is false. The general calculation
		/// values go in first as flat entries, then a child for the calculation flags and a child
		/// for the reinforcement groups. The current calculation index, revision and locked state
		/// come last.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SaveToDocument(ConfigNode node, CalculationSession service)
        {
			if (lx.aii.ltx(4760))
			;
			else
            {
                RoadBed.Calculations.General.GeneralCalculation objCalculation = PavementUtilities.GetGeneralCalculation(service);
                // Without a general calculation, none of its entries are written. A later load
                // into a session that has one then clears it and leaves only the always-appended
                // strings and the default calculation type.
                if (objCalculation != null)
                {
                    this.WriteCalculation(objCalculation, node);
                }
                // Each helper gets a fresh child created here, so the helpers never write into
                // node's own flat entries.
                this.WriteCalculations(node.AddChild(lx.aii.lty(821314)), service.Calculations);
                this.xWriteCollection(node.AddChild(lx.aii.lty(821354)), service.GetSettings());
                node.AddInt(lx.aii.lty(821374), service.CurrentCalculation);
                node.AddInt(lx.aii.lty(821414), service.GetRevision());
                node.AddBool(lx.aii.lty(821446), service.GetLocked());
            }
        }
                #endregion
    }
}
