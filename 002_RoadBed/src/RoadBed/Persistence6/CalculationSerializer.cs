/*
 * Converts a solution calculation session to and from a ConfigNode tree, in both directions. On
 * save, the general calculation's values are written as flat keys on the root node, with the
 * loading, the intensities and the construction layers as child nodes. The enable flag of each
 * calculation group and the reinforcement groups go into their own child nodes, followed by the
 * current calculation index, the view position and the maximized flag. Loading reverses this: each
 * target is cleared or reset first, and a default is used where a key is absent. Every key name
 * comes from ResourceLookup.GetString by numeric id, so a value round-trips only when the save and
 * load ids resolve to the same string.
 */
namespace RoadBed.Persistence6
{
   using System;
   using System.Collections.Generic;

   using App.Serialization.ReductionFactors;
   using App.Tree;
   using CalculationModel;
   using static CalculationModel.CalculationCollection;
   using Documents3;
   using LayerSolver;
   using LoadingDocuments;
   using Localization;
   using MaterialDocuments;
   using ReinforcementGroups;
   using ReinforcementItems;
   using ReinforcementLists;
   using Serialization;
   using SolutionSessions;

   using RoadBed.Calculations.BitumSelector;
   using RoadBed.Calculations.Construction;
   using RoadBed.Calculations.General;
   using RoadBed.Calculations.Loadings;
   using RoadBed.Calculations.Materials;
   using RoadBed.Properties;

   /// <summary>
   /// Представляет сериализатор данных расчета решения
   /// </summary>
   internal class CalculationSerializer : DocumentMapper<SolutionCalculationSession>
   {
      /// <summary>
      /// Shared instance, created once in the static constructor and reused by callers instead of
      /// new instances.
      /// </summary>
      public static readonly CalculationSerializer Instance;
      /// <summary>
      /// Display names for the automatically built intensity list, indexed by the same column as
      /// kAutoFactors, so both must keep 13 entries in the same order.
      /// </summary>
      private static readonly string[] kAutoNames;
      /// <summary>
      /// Two rows by 13 columns: the row is chosen by the loading type in LoadGeneralCalculation,
      /// and the column is the position of an intensity child in the stored automatic node.
      /// </summary>
      private static readonly double[,] kAutoFactors;

      /// <summary>
      /// Builds the singleton and both lookup tables once, before any member of the class is first
      /// used.
      /// </summary>
      static CalculationSerializer()
      {
         Instance = new CalculationSerializer();
         kAutoNames = new string[]
         {
            Resources.sPnstAuto1, Resources.sPnstAuto2, Resources.sPnstAuto3, Resources.sPnstAuto4,
            Resources.sPnstAuto5, Resources.sPnstAuto6, Resources.sPnstAuto7, Resources.sPnstAuto8,
            Resources.sPnstAuto9, Resources.sPnstAuto10, Resources.sPnstAuto11, Resources.sPnstAuto12,
            Resources.sPnstAuto13
         };
         // Column N pairs with kAutoNames[N]. For example, column 2 gives 2.49 in row 0 and 3.18
         // in row 1.
         kAutoFactors = new double[,]
         {
            { 0.01, 0.6, 2.49, 3.62, 1.81, 2.15, 2.39, 4.13, 6.48, 4.7, 7.94, 8.47, 0.75 },
            { 0.02, 1.11, 3.18, 4.41, 2.98, 4.03, 3.62, 5.56, 7.42, 6.15, 8.93, 9.94, 1.46 }
         };
      }

      /// <summary>
      /// Restores only the enabled state of groups that already exist in the collection; groups are
      /// never added or removed here.
      /// </summary>
      private void LoadCalculations(ConfigNode node, CalculationCollection calculations)
      {
         // A document without this child node leaves every group's current enabled state
         // untouched.
         if (node == null)
         {
            return;
         }
         for (int N = 0; N < calculations.GetCount(); N++)
         {
            CalculationGroup group = calculations.GetCalculation(N);
            // Looks up the flag by the group's own name and treats a missing key as false, so any
            // group not named in the node is disabled.
            group.SetEnabled(node.GetBool(calculations.GetCalculationName(N), false));
         }
      }

      /// <summary>
      /// Writes one bool per group, keyed by group name, which is the same name LoadCalculations
      /// reads back.
      /// </summary>
      private void SaveCalculations(ConfigNode node, CalculationCollection calculations)
      {
         for (int N = 0; N < calculations.GetCount(); N++)
         {
            CalculationGroup group = calculations.GetCalculation(N);
            node.AddBool(calculations.GetCalculationName(N), group.IsEnabled());
         }
      }

      /// <summary>
      /// Rebuilds the general calculation as a set of named values read from the flat keys of node.
      /// Enum values are stored as ints and cast back, so renumbering an enum changes the meaning
      /// of files that are already saved. Most values are appended only when present, which leaves
      /// them absent after Clear. Exceptions: the two leading strings, the calculation type and the
      /// final bool are always appended, with a fallback value when the key is missing.
      /// </summary>
      private void LoadGeneralCalculation(GeneralCalculation calculation, ConfigNode node)
      {
         // Clearing first ensures that values from an earlier load do not survive when the new
         // document lacks their keys.
         calculation.Clear();
         // Always appended, with string.Empty when the key is missing.
         calculation.AppendValue(ResourceLookup.GetString(862824), node.GetString(ResourceLookup.GetString(862850), string.Empty));
         calculation.AppendValue(ResourceLookup.GetString(862874), node.GetString(ResourceLookup.GetString(862900), string.Empty));

         int? intValue;
         double? doubleValue;
         bool? boolValue;

         // Each nullable read yields a value only when the key exists, so an absent key simply
         // skips that AppendValue.
         intValue = node.GetNullableInt(ResourceLookup.GetString(862924));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(862964), (CalculationOptions)intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863006));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863048), (ConstructionOptions)intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863092));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863126), (CalculationType)intValue.Value);
         }
         else
         {
            // Unlike the other enums, a missing calculation type still yields an entry holding
            // default(CalculationType), appended under its own lookup id.
            calculation.AppendValue(ResourceLookup.GetString(863162), default(CalculationType));
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863198));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863210), (Zone)intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863222));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863244), (TerraType)intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863268));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863290), (TerraType)intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863314));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863338), (ReliefType)intValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(863364));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863378), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(863414));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863458), doubleValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863506));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863542), (RegionDaysNumber)intValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(863582));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863624), doubleValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863668));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863688), (Category)intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863708));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863724), (Strips)intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863740));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863766), (RoadBedType)intValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(863794));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863822), doubleValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(863852));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863880), (EarthBedType)intValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(863912));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(863942), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(863974));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864000), doubleValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(864028));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864064), (CompactionFactor)intValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(864102));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864158), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(864216));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864238), doubleValue.Value);
         }
         boolValue = node.GetNullableBool(ResourceLookup.GetString(864262));
         if (boolValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864314), boolValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(864368));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864406), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(864454));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864498), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(864552));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864592), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(864642));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864684), doubleValue.Value);
         }

         // Stays null unless a loading node is present; the intensity branch below tests it to
         // decide whether automatic intensities can be built.
         Loading loading = null;
         // The loading child is read only when the key is non-empty, so FindChild here is expected
         // to return a node.
         if (!node.IsEmpty(ResourceLookup.GetString(864736)))
         {
            ConfigNode loadingNode = node.FindChild(ResourceLookup.GetString(864754));
            // The Loading is constructed from a string stored on the child node, and the shared
            // loading serializer then fills in the rest of the same child.
            loading = new Loading(loadingNode.GetString(ResourceLookup.GetString(864772), string.Empty));
            LoadingListSerializer.LoadingSerializer.Instance.LoadFromDocument(loadingNode, loading);
            calculation.AppendValue(ResourceLookup.GetString(864788), loading);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(864806));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864838), (LoadingOptions)intValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(864872));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864902), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(864936));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(864966), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(865000));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(865024), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(865050));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(865066), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(865084));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(865090), doubleValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(865096));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(865102), intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(865108));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(865118), intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(865128));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(865150), intValue.Value);
         }

         // Starts with the stored kind, or a fallback string when the key is absent. The automatic
         // branch below may overwrite it before it is appended.
         string intensityKind = node.GetString(ResourceLookup.GetString(865174), ResourceLookup.GetString(865222));
         List<IntensityValue> intensities = new List<IntensityValue>();
         // Two layouts are handled. When this key is empty, intensities may come from a child list
         // and may then be replaced by the automatic node. Otherwise the kind and the list are
         // read directly from the child node in the else branch.
         if (node.IsEmpty(ResourceLookup.GetString(865236)))
         {
            // The child list is optional in this layout; without it the list stays empty unless
            // the automatic branch fills it.
            if (!node.IsEmpty(ResourceLookup.GetString(865270)))
            {
               ConfigNode intensitiesNode = node.FindChild(ResourceLookup.GetString(865312));
               foreach (ConfigNode child in intensitiesNode.Children)
               {
                  // Only children whose name matches, compared ignoring case, are taken; other
                  // children are skipped.
                  if (child.Name.Equals(ResourceLookup.GetString(865354), StringComparison.InvariantCultureIgnoreCase))
                  {
                     ReductionFactor factor = new ReductionFactor();
                     ReductionFactorSerializer.Instance.LoadFromDocument(child.FindChild(ResourceLookup.GetString(865370)), factor);
                     // Each entry takes its name, a ReductionFactor filled by the shared factor
                     // serializer from a sub-node, and a numeric value that defaults to 0.
                     intensities.Add(new IntensityValue(child.GetString(ResourceLookup.GetString(865404), string.Empty), factor, child.GetDouble(ResourceLookup.GetString(865416), 0d)));
                  }
               }
            }
            // Automatic intensities need the loading, because its Handle selects the factor row.
            if (loading != null)
            {
               if (!node.IsEmpty(ResourceLookup.GetString(865430)))
               {
                  // The automatic node takes precedence, so any entries read from the child list
                  // above are discarded.
                  intensities.Clear();
                  int row;
                  // An exact Handle match selects row 0 and one kind string; any other Handle
                  // selects row 1 and a different kind string.
                  if (loading.Handle.Equals(ResourceLookup.GetString(865480)))
                  {
                     intensityKind = ResourceLookup.GetString(865494);
                     row = 0;
                  }
                  else
                  {
                     intensityKind = ResourceLookup.GetString(865516);
                     row = 1;
                  }
                  // The automatic node is expected to hold at most 13 matching children, one per
                  // column of kAutoFactors.
                  ConfigNode autoNode = node.FindChild(ResourceLookup.GetString(865538));
                  int index = 0;
                  // index advances only on matching children, so children with other names do not
                  // shift the columns. Only the stored number is read from each child; the name
                  // and factor come from the static tables.
                  foreach (ConfigNode child in autoNode.Children)
                  {
                     if (child.Name.Equals(ResourceLookup.GetString(865588), StringComparison.InvariantCultureIgnoreCase))
                     {
                        // For example, with row 0, the third matching child gets kAutoNames[2],
                        // factor 2.49 and its stored value, or 0 when absent.
                        intensities.Add(new IntensityValue(kAutoNames[index], kAutoFactors[row, index], child.GetDouble(ResourceLookup.GetString(865604), 0d)));
                        index++;
                     }
                  }
               }
            }
            // The kind is appended after the automatic branch, so it reflects any override made
            // there.
            calculation.AppendValue(ResourceLookup.GetString(865618), intensityKind);
         }
         else
         {
            calculation.AppendValue(ResourceLookup.GetString(865670), intensityKind);
            // In this layout the child node is read without an IsEmpty check, so it is expected to
            // exist.
            ConfigNode intensitiesNode = node.FindChild(ResourceLookup.GetString(865722));
            foreach (ConfigNode child in intensitiesNode.Children)
            {
               if (child.Name.Equals(ResourceLookup.GetString(865756), StringComparison.InvariantCultureIgnoreCase))
               {
                  ReductionFactor factor = new ReductionFactor();
                  ReductionFactorSerializer.Instance.LoadFromDocument(child.FindChild(ResourceLookup.GetString(865772)), factor);
                  intensities.Add(new IntensityValue(child.GetString(ResourceLookup.GetString(865806), string.Empty), factor, child.GetDouble(ResourceLookup.GetString(865818), 0d)));
               }
            }
         }
         // An empty list is not appended, so a calculation without intensities has no entry under
         // this key.
         if (intensities.Count > 0)
         {
            calculation.AppendValue(ResourceLookup.GetString(865832), intensities.ToArray());
         }

         intValue = node.GetNullableInt(ResourceLookup.GetString(865868));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(865894), intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(865922));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(865948), (SafetyPercent)intValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(865976));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866000), (TrafficSpeed)intValue.Value);
         }
         boolValue = node.GetNullableBool(ResourceLookup.GetString(866026));
         if (boolValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866048), boolValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(866072));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866100), (DrainageType)intValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866130));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866162), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866196));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866240), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866288));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866328), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866372));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866412), doubleValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(866456));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866484), (ArrangementsType)intValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866512));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866548), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866586));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866608), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866632));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866668), doubleValue.Value);
         }
         intValue = node.GetNullableInt(ResourceLookup.GetString(866706));
         if (intValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866736), (CrossRoadType)intValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866770));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866806), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866844));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866880), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866918));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866944), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(866972));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(866996), doubleValue.Value);
         }
         doubleValue = node.GetNullableDouble(ResourceLookup.GetString(867022));
         if (doubleValue.HasValue)
         {
            calculation.AppendValue(ResourceLookup.GetString(867050), doubleValue.Value);
         }
         // Always appended; when the key is missing the value is true.
         calculation.AppendValue(ResourceLookup.GetString(867080), node.GetBool(ResourceLookup.GetString(867106), true));

         // Construction layers are appended as a List, and only when the node exists and yields at
         // least one layer.
         if (!node.IsEmpty(ResourceLookup.GetString(867130)))
         {
            List<ConstructionLayer> layers = new List<ConstructionLayer>();
            ConfigNode layersNode = node.FindChild(ResourceLookup.GetString(867146));
            foreach (ConfigNode layerNode in layersNode.Children)
            {
               // Every child of the layers node is treated as a layer, with no name check, unlike
               // the intensity loops.
               Material material = MaterialListSerializer.LoadMaterial(layerNode.FindChild(ResourceLookup.GetString(867162)));
               // The layer type is stored by enum name, so renaming a LayerType member breaks
               // older files, while renumbering does not. A missing or unparsable name falls back
               // to default(LayerType) through ParseEnum.
               LayerType layerType = VersionedSerializer.ParseEnum<LayerType>(layerNode.GetString(ResourceLookup.GetString(867182), ResourceLookup.GetString(867194)), default(LayerType));
               layers.Add(new ConstructionLayer(material, layerType,
                                                layerNode.GetDouble(ResourceLookup.GetString(867204), 0d),
                                                layerNode.GetDouble(ResourceLookup.GetString(867220), 0d),
                                                layerNode.GetDouble(ResourceLookup.GetString(867234), 0d)));
            }
            if (layers.Count > 0)
            {
               calculation.AppendValue(ResourceLookup.GetString(867256), layers);
            }
         }
      }

      /// <summary>
      /// Mirrors LoadGeneralCalculation. Each named value is written only if the calculation holds
      /// it with the requested type, so absent values produce no key. Enums are written as ints,
      /// while nested objects (the loading, the intensities and the layers) get their own child
      /// nodes.
      /// </summary>
      private void SaveGeneralCalculation(GeneralCalculation calculation, ConfigNode node)
      {
         string stringValue;
         double doubleValue;
         bool boolValue;
         int intValue;

         // TryGetValue fails when the name is missing or holds another type, and in either case
         // nothing is written for that entry.
         if (calculation.TryGetValue<string>(ResourceLookup.GetString(867298), out stringValue))
         {
            node.AddString(ResourceLookup.GetString(867324), stringValue);
         }
         if (calculation.TryGetValue<string>(ResourceLookup.GetString(867348), out stringValue))
         {
            node.AddString(ResourceLookup.GetString(867374), stringValue);
         }
         CalculationType calculationType;
         if (calculation.TryGetValue<CalculationType>(ResourceLookup.GetString(867398), out calculationType))
         {
            node.AddInt(ResourceLookup.GetString(867434), (int)calculationType);
         }
         CalculationOptions calculationOptions;
         if (calculation.TryGetValue<CalculationOptions>(ResourceLookup.GetString(867468), out calculationOptions))
         {
            node.AddInt(ResourceLookup.GetString(867510), (int)calculationOptions);
         }
         ConstructionOptions constructionOptions;
         if (calculation.TryGetValue<ConstructionOptions>(ResourceLookup.GetString(867550), out constructionOptions))
         {
            node.AddInt(ResourceLookup.GetString(867594), (int)constructionOptions);
         }
         Zone zone;
         if (calculation.TryGetValue<Zone>(ResourceLookup.GetString(867636), out zone))
         {
            node.AddInt(ResourceLookup.GetString(867648), (int)zone);
         }
         TerraType terraType;
         if (calculation.TryGetValue<TerraType>(ResourceLookup.GetString(867660), out terraType))
         {
            node.AddInt(ResourceLookup.GetString(867684), (int)terraType);
         }
         // Uses the same lookup ids as the load path, with 863290 for the value name and 863268
         // for the node key, so this pair round-trips directly.
         if (calculation.TryGetValue<TerraType>(ResourceLookup.GetString(863290), out terraType))
         {
            node.AddInt(ResourceLookup.GetString(863268), (int)terraType);
         }
         ReliefType reliefType;
         if (calculation.TryGetValue<ReliefType>(ResourceLookup.GetString(867706), out reliefType))
         {
            node.AddInt(ResourceLookup.GetString(867732), (int)reliefType);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(867756), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(867792), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(867806), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(867854), doubleValue);
         }
         RegionDaysNumber regionDaysNumber;
         if (calculation.TryGetValue<RegionDaysNumber>(ResourceLookup.GetString(867898), out regionDaysNumber))
         {
            node.AddInt(ResourceLookup.GetString(867938), (int)regionDaysNumber);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(867974), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(868018), doubleValue);
         }
         Category category;
         if (calculation.TryGetValue<Category>(ResourceLookup.GetString(868060), out category))
         {
            node.AddInt(ResourceLookup.GetString(868080), (int)category);
         }
         Strips strips;
         if (calculation.TryGetValue<Strips>(ResourceLookup.GetString(868100), out strips))
         {
            node.AddInt(ResourceLookup.GetString(868116), (int)strips);
         }
         RoadBedType roadBedType;
         if (calculation.TryGetValue<RoadBedType>(ResourceLookup.GetString(868132), out roadBedType))
         {
            node.AddInt(ResourceLookup.GetString(868160), (int)roadBedType);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(868186), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(868216), doubleValue);
         }
         EarthBedType earthBedType;
         if (calculation.TryGetValue<EarthBedType>(ResourceLookup.GetString(868244), out earthBedType))
         {
            node.AddInt(ResourceLookup.GetString(868276), (int)earthBedType);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(868304), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(868336), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(868366), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(868394), doubleValue);
         }
         CompactionFactor compactionFactor;
         if (calculation.TryGetValue<CompactionFactor>(ResourceLookup.GetString(868420), out compactionFactor))
         {
            node.AddInt(ResourceLookup.GetString(868458), (int)compactionFactor);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(868494), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(868552), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(868608), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(868632), doubleValue);
         }
         if (calculation.TryGetValue<bool>(ResourceLookup.GetString(868654), out boolValue))
         {
            node.AddBool(ResourceLookup.GetString(868708), boolValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(868760), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(868808), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(868846), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(868900), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(868944), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(868994), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(869034), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(869086), doubleValue);
         }
         if (calculation.TryGetValue<int>(ResourceLookup.GetString(869128), out intValue))
         {
            node.AddInt(ResourceLookup.GetString(869156), intValue);
         }
         SafetyPercent safetyPercent;
         if (calculation.TryGetValue<SafetyPercent>(ResourceLookup.GetString(869182), out safetyPercent))
         {
            node.AddInt(ResourceLookup.GetString(869210), (int)safetyPercent);
         }
         TrafficSpeed trafficSpeed;
         if (calculation.TryGetValue<TrafficSpeed>(ResourceLookup.GetString(869236), out trafficSpeed))
         {
            node.AddInt(ResourceLookup.GetString(869262), (int)trafficSpeed);
         }
         if (calculation.TryGetValue<bool>(ResourceLookup.GetString(869286), out boolValue))
         {
            node.AddBool(ResourceLookup.GetString(869310), boolValue);
         }
         Loading loading;
         if (calculation.TryGetValue<Loading>(ResourceLookup.GetString(869332), out loading))
         {
            // The loading is written into a new child node through the same serializer that
            // LoadGeneralCalculation uses to read it back.
            LoadingListSerializer.LoadingSerializer.Instance.SaveToDocument(node.AddChild(ResourceLookup.GetString(869350)), loading);
         }
         LoadingOptions loadingOptions;
         if (calculation.TryGetValue<LoadingOptions>(ResourceLookup.GetString(869368), out loadingOptions))
         {
            node.AddInt(ResourceLookup.GetString(869402), (int)loadingOptions);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(869434), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(869468), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(869498), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(869532), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(869562), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(869588), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(869612), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(869630), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(869646), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(869652), doubleValue);
         }
         if (calculation.TryGetValue<int>(ResourceLookup.GetString(869658), out intValue))
         {
            node.AddInt(ResourceLookup.GetString(869664), intValue);
         }
         if (calculation.TryGetValue<int>(ResourceLookup.GetString(869670), out intValue))
         {
            node.AddInt(ResourceLookup.GetString(869680), intValue);
         }
         if (calculation.TryGetValue<int>(ResourceLookup.GetString(869690), out intValue))
         {
            node.AddInt(ResourceLookup.GetString(869714), intValue);
         }
         // Saved as a plain string, which the load path reads as the intensity kind.
         if (calculation.TryGetValue<string>(ResourceLookup.GetString(869736), out stringValue))
         {
            node.AddString(ResourceLookup.GetString(869788), stringValue);
         }
         IList<IntensityValue> intensities;
         // Requested as IList, which matches the array appended on load, since arrays implement
         // IList<T>.
         if (calculation.TryGetValue<IList<IntensityValue>>(ResourceLookup.GetString(869836), out intensities))
         {
            // One child per intensity, holding its name, the ReductionFactor in a sub-node and its
            // value. This is the layout that the non-automatic load branches read.
            ConfigNode intensitiesNode = node.AddChild(ResourceLookup.GetString(869872));
            for (int N = 0; N < intensities.Count; N++)
            {
               IntensityValue intensity = intensities[N];
               ConfigNode intensityNode = intensitiesNode.AddChild(ResourceLookup.GetString(869914));
               intensityNode.AddString(ResourceLookup.GetString(869930), intensity.Name);
               ReductionFactorSerializer.Instance.SaveToDocument(intensityNode.AddChild(ResourceLookup.GetString(869942)), intensity.Factor);
               intensityNode.AddDouble(ResourceLookup.GetString(869976), intensity.Value);
            }
         }
         DrainageType drainageType;
         if (calculation.TryGetValue<DrainageType>(ResourceLookup.GetString(869990), out drainageType))
         {
            node.AddInt(ResourceLookup.GetString(870020), (int)drainageType);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870048), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870082), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870114), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870162), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870206), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870250), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870290), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870334), doubleValue);
         }
         ArrangementsType arrangementsType;
         if (calculation.TryGetValue<ArrangementsType>(ResourceLookup.GetString(870374), out arrangementsType))
         {
            node.AddInt(ResourceLookup.GetString(870402), (int)arrangementsType);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870430), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870468), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870504), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870528), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870550), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870588), doubleValue);
         }
         CrossRoadType crossRoadType;
         if (calculation.TryGetValue<CrossRoadType>(ResourceLookup.GetString(870624), out crossRoadType))
         {
            node.AddInt(ResourceLookup.GetString(870658), (int)crossRoadType);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870688), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870726), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870762), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870800), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870836), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870864), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870890), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870916), doubleValue);
         }
         if (calculation.TryGetValue<double>(ResourceLookup.GetString(870940), out doubleValue))
         {
            node.AddDouble(ResourceLookup.GetString(870970), doubleValue);
         }
         if (calculation.TryGetValue<bool>(ResourceLookup.GetString(870998), out boolValue))
         {
            node.AddBool(ResourceLookup.GetString(871024), boolValue);
         }
         IList<ConstructionLayer> layers;
         // Requested as IList, which matches the List appended by the load path.
         if (calculation.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(871048), out layers))
         {
            ConfigNode layersNode = node.AddChild(ResourceLookup.GetString(871090));
            for (int N = 0; N < layers.Count; N++)
            {
               ConfigNode layerNode = layersNode.AddChild(ResourceLookup.GetString(871106));
               ConstructionLayer layer = layers[N];
               layerNode.AddDouble(ResourceLookup.GetString(871120), layer.Height);
               layerNode.AddDouble(ResourceLookup.GetString(871136), layer.Price);
               layerNode.AddDouble(ResourceLookup.GetString(871150), layer.AgeFactor);
               // Stored by name to match the ParseEnum read on load.
               layerNode.AddString(ResourceLookup.GetString(871172), Enum.GetName(typeof(LayerType), layer.LayerType));
               MaterialListSerializer.SaveMaterial(layerNode.AddChild(ResourceLookup.GetString(871184)), layer.Material);
            }
         }
      }

      /// <summary>
      /// Replaces all reinforcement groups with those in node. Each child of node becomes one
      /// group, and each grandchild becomes one item.
      /// </summary>
      private void LoadReinforcement(ConfigNode node, ReinforcementGroupList groups)
      {
         // Existing groups are cleared even when node is null, so a document without reinforcement
         // ends up with only the default group added below.
         groups.Clear();
         ReinforcementGroup group;
         if (node != null)
         {
            foreach (ConfigNode groupNode in node.Children)
            {
               group = groups.AddGroup();
               // The group name is read from an attribute, not from a child value, which matches
               // AddAttribute in SaveReinforcement.
               group.SetName(groupNode.FindAttribute(ResourceLookup.GetString(871204)).Value);
               foreach (ConfigNode itemNode in groupNode.Children)
               {
                  // Starts from default(ReinforcementItem), so each field not read below keeps its
                  // default. Numeric fields default to 0 when their key is absent.
                  ReinforcementItem item = default(ReinforcementItem);
                  item.Material = MaterialListSerializer.LoadMaterial(itemNode.FindChild(ResourceLookup.GetString(871216)));
                  // The layer type is parsed from its enum name, falling back to
                  // default(LayerType).
                  item.LayerType = VersionedSerializer.ParseEnum<LayerType>(itemNode.GetString(ResourceLookup.GetString(871236), ResourceLookup.GetString(871248)), default(LayerType));
                  item.Thickness = itemNode.GetDouble(ResourceLookup.GetString(871258), 0d);
                  item.Length = itemNode.GetDouble(ResourceLookup.GetString(871274), 0d);
                  item.Weight = itemNode.GetDouble(ResourceLookup.GetString(871288), 0d);
                  item.Pitch = itemNode.GetDouble(ResourceLookup.GetString(871298), 0d);
                  item.Offset = itemNode.GetDouble(ResourceLookup.GetString(871308), 0d);
                  group.Add(item);
               }
            }
         }
         // Guarantees at least one group, so the list is never left empty. Its name is built by
         // formatting the default variant name with the number 1.
         if (groups.GetCount() == 0)
         {
            group = groups.AddGroup();
            group.SetName(string.Format(Resources.sDefaultVariantName, 1));
         }
      }

      /// <summary>
      /// Writes one child per group, with the name as an attribute and one child per item. This is
      /// the shape LoadReinforcement walks.
      /// </summary>
      private void SaveReinforcement(ConfigNode node, ReinforcementGroupList groups)
      {
         for (int N = 0; N < groups.GetCount(); N++)
         {
            ReinforcementGroup group = groups.GetGroup(N);
            ConfigNode groupNode = node.AddChild(ResourceLookup.GetString(871320));
            groupNode.AddAttribute(ResourceLookup.GetString(871338), group.GetName());
            for (int M = 0; M < group.GetCount(); M++)
            {
               ReinforcementItem item = group.GetItem(M);
               ConfigNode itemNode = groupNode.AddChild(ResourceLookup.GetString(871350));
               // The layer type is written by name, matching the ParseEnum read on load.
               itemNode.AddString(ResourceLookup.GetString(871364), Enum.GetName(typeof(LayerType), item.LayerType));
               itemNode.AddDouble(ResourceLookup.GetString(871376), item.Thickness);
               itemNode.AddDouble(ResourceLookup.GetString(871392), item.Length);
               itemNode.AddDouble(ResourceLookup.GetString(871406), item.Weight);
               itemNode.AddDouble(ResourceLookup.GetString(871416), item.Pitch);
               itemNode.AddDouble(ResourceLookup.GetString(871426), item.Offset);
               MaterialListSerializer.SaveMaterial(itemNode.AddChild(ResourceLookup.GetString(871438)), item.Material);
            }
         }
      }

      /// <summary>
      /// Загружает данные расчета из документа
      /// </summary>
      /// <param name="document">Документ, из которого берутся данные</param>
      /// <param name="session">Объект, в который записываются данные</param>
      public override void LoadFromDocument(ConfigNode document, SolutionCalculationSession session)
      {
         // The general calculation is optional; when the session has none, its keys in the
         // document are ignored.
         GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
         if (calculation != null)
         {
            LoadGeneralCalculation(calculation, document);
         }
         // FindChild may yield no node here; LoadReinforcement handles null by leaving only the
         // default group.
         LoadReinforcement(document.FindChild(ResourceLookup.GetString(871458)), session.GetState());
         // A missing node leaves every calculation group's enabled flag unchanged, because
         // LoadCalculations returns early on null.
         LoadCalculations(document.FindChild(ResourceLookup.GetString(871478)), session.Calculations);
         // Defaults are 0 for the current calculation and the view position, and true for
         // maximized, when their keys are absent.
         session.CurrentCalculation = document.GetInt(ResourceLookup.GetString(871518), 0);
         session.SetViewPosition(document.GetInt(ResourceLookup.GetString(871558), 0));
         session.SetMaximized(document.GetBool(ResourceLookup.GetString(871590), true));
      }

      /// <summary>
      /// Сохраняет данные расчета в документ
      /// </summary>
      /// <param name="document">Документ, в который будут записываться значения</param>
      /// <param name="session">Объект, из которого берутся данные</param>
      public override void SaveToDocument(ConfigNode document, SolutionCalculationSession session)
      {
         // Skipped when the session has no general calculation, so the document then has none of
         // its flat keys.
         GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
         if (calculation != null)
         {
            SaveGeneralCalculation(calculation, document);
         }
         // Both child nodes are always added, even when the collection or the group list is empty.
         SaveCalculations(document.AddChild(ResourceLookup.GetString(871630)), session.Calculations);
         SaveReinforcement(document.AddChild(ResourceLookup.GetString(871670)), session.GetState());
         document.AddInt(ResourceLookup.GetString(871690), session.CurrentCalculation);
         document.AddInt(ResourceLookup.GetString(871730), session.GetViewPosition());
         document.AddBool(ResourceLookup.GetString(871762), session.GetMaximized());
      }
   }
}
