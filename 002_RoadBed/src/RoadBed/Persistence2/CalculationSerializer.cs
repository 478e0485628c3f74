/*
 * Reads and writes a calculation document as a tree of config nodes. LoadFromDocument and
 * SaveToDocument are the entry points. Each handles the general calculation values, the
 * reinforcement groups, the per-calculation enabled flags and three document-level values.
 * Loadings, reduction factors and materials go to their own serializers. General values live in a
 * key-value store: every Read helper appends a value only when its node is present, and every
 * Write helper adds a node only when the value is present, so an entry handled by these helpers
 * that was absent stays absent after a round trip.
 */
using System;
using System.Collections.Generic;
using App.Serialization.SP37ReductionFactors;
using App.Tree;
using CalculationModel;
using CalculationSessions;
using Documents3;
using LayerSolver;
using LoadingDocuments;
using Localization;
using MaterialDocuments;
using ReinforcementGroups;
using ReinforcementItems;
using ReinforcementLists;
using Serialization;
using RoadBed.Calculations.BitumSelector;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;

using Resources = RoadBed.Properties.Resources;

namespace RoadBed.Persistence2
{
   /// <summary>
   /// Maps a calculation document to and from a config node tree. Load and save name their nodes
   /// through ResourceLookup keys, and each key pair in a load method is normally distinct from its
   /// counterpart in the save method, so a renamed entry must change the key on both sides or the
   /// saved value will not be read back.
   /// </summary>
   internal class CalculationSerializer : DocumentMapper<CalculationDocument>
   {
      /// <summary>
      /// The class keeps no per-call state in fields, so this one shared instance can serve every
      /// document.
      /// </summary>
      public static readonly CalculationSerializer Instance = new CalculationSerializer();

      /// <summary>
      /// Restores each calculation's enabled flag by looking up a bool named after that
      /// calculation, so flags are matched by name rather than by position. A null node returns
      /// early and leaves the current flags as they are. A calculation with no saved entry is
      /// disabled, because the lookup defaults to false.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void LoadCalculationFlags(ConfigNode node, CalculationCollection calculations)
      {
         if(node == null)
            return;

         for(int i = 0; i < calculations.GetCount(); i++)
         {
            CalculationCollection.CalculationGroup calculation = calculations.GetCalculation(i);
            // The default of false means a calculation added to the collection after a file was
            // saved loads as disabled.
            calculation.SetEnabled(node.GetBool(calculations.GetCalculationName(i), false));
         }
      }

      /// <summary>
      /// Writes one bool per calculation under the name from GetCalculationName, which is the name
      /// LoadCalculationFlags looks up. The caller always supplies a freshly added child node, even
      /// when the collection is empty.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void SaveCalculationFlags(ConfigNode node, CalculationCollection calculations)
      {
         for(int i = 0; i < calculations.GetCount(); i++)
         {
            CalculationCollection.CalculationGroup calculation = calculations.GetCalculation(i);
            node.AddBool(calculations.GetCalculationName(i), calculation.IsEnabled());
         }
      }

      /// <summary>
      /// Enum values are stored as plain integers. Enum.ToObject boxes the stored number as T
      /// without checking that T defines it. For example, a stored 2 becomes (T)2. A missing node
      /// appends nothing, so the value key simply stays unset.
      /// </summary>
      private static void ReadEnum<T>(GeneralCalculation general, ConfigNode node, int nodeKey, int valueKey)
      {
         int? value = node.GetNullableInt(ResourceLookup.GetString(nodeKey));
         if(value.HasValue)
            general.AppendValue(ResourceLookup.GetString(valueKey), Enum.ToObject(typeof(T), value.Value));
      }

      /// <summary>
      /// Same pattern as ReadEnum for an int: nothing is appended when the node is missing.
      /// </summary>
      private static void ReadInt(GeneralCalculation general, ConfigNode node, int nodeKey, int valueKey)
      {
         int? value = node.GetNullableInt(ResourceLookup.GetString(nodeKey));
         if(value.HasValue)
            general.AppendValue(ResourceLookup.GetString(valueKey), value.Value);
      }

      /// <summary>
      /// A missing node appends nothing, so after the Clear in LoadGeneralCalculation the key reads
      /// as absent rather than as zero.
      /// </summary>
      private static void ReadDouble(GeneralCalculation general, ConfigNode node, int nodeKey, int valueKey)
      {
         double? value = node.GetNullableDouble(ResourceLookup.GetString(nodeKey));
         if(value.HasValue)
            general.AppendValue(ResourceLookup.GetString(valueKey), value.Value);
      }

      /// <summary>
      /// A missing node appends nothing, unlike the bool near the end of LoadGeneralCalculation,
      /// which is always appended with a default.
      /// </summary>
      private static void ReadBool(GeneralCalculation general, ConfigNode node, int nodeKey, int valueKey)
      {
         bool? value = node.GetNullableBool(ResourceLookup.GetString(nodeKey));
         if(value.HasValue)
            general.AppendValue(ResourceLookup.GetString(valueKey), value.Value);
      }

      /// <summary>
      /// Rebuilds the general calculation store from the node. It handles scalar values through the
      /// Read helpers, plus the nested structures: a loading, a list of SP37 intensity values and
      /// the construction layers. Reading order does not have to match SaveGeneralCalculation,
      /// because each value is found by its node key.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void LoadGeneralCalculation(GeneralCalculation general, ConfigNode node)
      {
         // Clearing first means values from a previously loaded document cannot survive into this
         // one, and keys missing from the file end up unset.
         general.Clear();
         // These two strings are always appended, falling back to an empty string when their nodes
         // are missing.
         general.AppendValue(ResourceLookup.GetString(805494), node.GetString(ResourceLookup.GetString(805520), string.Empty));
         general.AppendValue(ResourceLookup.GetString(805544), node.GetString(ResourceLookup.GetString(805570), string.Empty));

         ReadEnum<CalculationOptions>(general, node, 805594, 805634);
         ReadEnum<ConstructionOptions>(general, node, 805676, 805718);

         // The calculation type is handled inline rather than through ReadEnum, because a missing
         // node still appends a value: default(CalculationType), the enum's zero value.
         int? calculationType = node.GetNullableInt(ResourceLookup.GetString(805762));
         if(calculationType.HasValue)
            general.AppendValue(ResourceLookup.GetString(805796), (CalculationType)calculationType.Value);
         else
            general.AppendValue(ResourceLookup.GetString(805832), default(CalculationType));

         ReadEnum<Zone>(general, node, 805868, 805880);
         ReadEnum<TerraType>(general, node, 805892, 805914);
         // Reads a second TerraType from its own node key into its own value key; the save method
         // writes it back under these same keys.
         ReadEnum<TerraType>(general, node, 805938, 805960);
         ReadEnum<ReliefType>(general, node, 805984, 806008);
         ReadDouble(general, node, 806034, 806048);
         ReadDouble(general, node, 806084, 806128);
         ReadEnum<RegionDaysNumber>(general, node, 806176, 806212);
         ReadDouble(general, node, 806252, 806294);
         ReadEnum<Category>(general, node, 806338, 806358);
         ReadEnum<Strips>(general, node, 806378, 806394);
         ReadEnum<RoadBedType>(general, node, 806410, 806436);
         ReadDouble(general, node, 806464, 806492);
         ReadEnum<EarthBedType>(general, node, 806522, 806550);
         ReadDouble(general, node, 806582, 806612);
         ReadDouble(general, node, 806644, 806670);
         ReadEnum<CompactionFactor>(general, node, 806698, 806734);
         ReadDouble(general, node, 806772, 806828);
         ReadDouble(general, node, 806886, 806908);
         ReadBool(general, node, 806932, 806984);
         ReadDouble(general, node, 807038, 807076);
         ReadDouble(general, node, 807124, 807168);
         ReadDouble(general, node, 807222, 807262);
         ReadDouble(general, node, 807312, 807354);

         // The loading is read only when its entry is not empty. The loading node's name string is
         // passed to the constructor, and the rest of the loading is then filled by the loading
         // serializer.
         if(!node.IsEmpty(ResourceLookup.GetString(807406)))
         {
            ConfigNode loadingNode = node.FindChild(ResourceLookup.GetString(807424));
            var loading = new Loading(loadingNode.GetString(ResourceLookup.GetString(807442), string.Empty));
            LoadingListSerializer.LoadingSerializer.Instance.LoadFromDocument(loadingNode, loading);
            general.AppendValue(ResourceLookup.GetString(807458), loading);
         }

         ReadEnum<LoadingOptions>(general, node, 807476, 807508);
         ReadDouble(general, node, 807542, 807572);
         ReadDouble(general, node, 807606, 807636);
         ReadDouble(general, node, 807670, 807694);
         ReadDouble(general, node, 807720, 807736);
         ReadDouble(general, node, 807754, 807760);
         ReadInt(general, node, 807766, 807772);
         ReadInt(general, node, 807778, 807788);
         ReadInt(general, node, 807798, 807820);

         // The approximation string falls back to a value from another resource key, not to an
         // empty string. It is always appended.
         string approximation = node.GetString(ResourceLookup.GetString(807844), ResourceLookup.GetString(807892));
         var intensityValues = new List<SP37_13330_2012IntensityValue>();
         general.AppendValue(ResourceLookup.GetString(807932), approximation);

         // Each child of the intensity node is checked by name. Only children whose name matches
         // case-insensitively under the invariant culture are read, and any others are skipped.
         ConfigNode intensityNode = node.FindChild(ResourceLookup.GetString(807984));
         if(intensityNode != null)
         {
            foreach(ConfigNode valueNode in intensityNode.Children)
            {
               if(!valueNode.Name.Equals(ResourceLookup.GetString(808018), StringComparison.InvariantCultureIgnoreCase))
                  continue;

               // A fresh reduction factor is filled from its own child node before being wrapped.
               // A missing name falls back to an empty string and a missing value to 0.
               var factor = new SP37_13330_2012ReductionFactor();
               SP37ReductionFactorSerializer.Instance.LoadFromDocument(valueNode.FindChild(ResourceLookup.GetString(808034)), factor);
               intensityValues.Add(new SP37_13330_2012IntensityValue(
                  valueNode.GetString(ResourceLookup.GetString(808068), string.Empty),
                  factor,
                  valueNode.GetDouble(ResourceLookup.GetString(808080), 0d)));
            }
         }

         // The array is appended only when at least one intensity value was read, so an empty or
         // missing intensity node leaves the key unset.
         if(intensityValues.Count > 0)
            general.AppendValue(ResourceLookup.GetString(808094), intensityValues.ToArray());

         ReadInt(general, node, 808130, 808156);
         ReadEnum<SafetyPercent>(general, node, 808184, 808210);
         ReadEnum<TrafficSpeed>(general, node, 808238, 808262);
         ReadBool(general, node, 808288, 808310);
         ReadDouble(general, node, 808334, 808354);
         ReadEnum<DrainageType>(general, node, 808376, 808404);
         ReadDouble(general, node, 808434, 808466);
         ReadDouble(general, node, 808500, 808544);
         ReadDouble(general, node, 808592, 808632);
         ReadDouble(general, node, 808676, 808716);
         ReadEnum<ArrangementsType>(general, node, 808760, 808788);
         ReadDouble(general, node, 808816, 808852);
         ReadDouble(general, node, 808890, 808912);
         ReadDouble(general, node, 808936, 808972);
         ReadEnum<CrossRoadType>(general, node, 809010, 809040);
         ReadDouble(general, node, 809074, 809110);
         ReadDouble(general, node, 809148, 809184);
         ReadDouble(general, node, 809222, 809248);
         ReadDouble(general, node, 809276, 809300);
         ReadDouble(general, node, 809326, 809354);

         // This bool is always appended, defaulting to true when its node is missing.
         general.AppendValue(ResourceLookup.GetString(809384), node.GetBool(ResourceLookup.GetString(809410), true));

         // Layers are read only when their entry is not empty. Every child of the layers node is
         // taken as one layer, with no name filter, and each layer's material comes from its own
         // child node.
         if(!node.IsEmpty(ResourceLookup.GetString(809434)))
         {
            var layers = new List<ConstructionLayer>();
            ConfigNode layersNode = node.FindChild(ResourceLookup.GetString(809450));
            foreach(ConfigNode layerNode in layersNode.Children)
            {
               var material = MaterialListSerializer.LoadMaterial(layerNode.FindChild(ResourceLookup.GetString(809466)));
               // Layer types are stored as enum names, not integers, so they go through ParseEnum
               // with default(LayerType) passed as the fallback. Renaming a LayerType member
               // changes the text that SaveGeneralCalculation writes.
               var layerType = VersionedSerializer.ParseEnum<LayerType>(
                  layerNode.GetString(ResourceLookup.GetString(809486), ResourceLookup.GetString(809498)),
                  default(LayerType));
               layers.Add(new ConstructionLayer(
                  material,
                  layerType,
                  layerNode.GetDouble(ResourceLookup.GetString(809508), 0d),
                  layerNode.GetDouble(ResourceLookup.GetString(809524), 0d),
                  layerNode.GetDouble(ResourceLookup.GetString(809538), 0d)));
            }

            // The layer list is appended only when it holds at least one layer.
            if(layers.Count > 0)
               general.AppendValue(ResourceLookup.GetString(809560), layers);
         }
      }

      /// <summary>
      /// Writes the enum as its integer value through Convert.ToInt32. Renumbering an enum member
      /// therefore changes what older files mean, while renaming one does not. For example, a
      /// member whose underlying value is 3 is written as 3. Nothing is written when the key is
      /// unset.
      /// </summary>
      private static void WriteEnum<T>(GeneralCalculation general, ConfigNode node, int valueKey, int nodeKey) where T : struct
      {
         T value;
         if(general.TryGetValue<T>(ResourceLookup.GetString(valueKey), out value))
            node.AddInt(ResourceLookup.GetString(nodeKey), Convert.ToInt32(value));
      }

      /// <summary>
      /// Writes the int only when the key is set, so an unset value produces no node and ReadInt
      /// then leaves it unset again.
      /// </summary>
      private static void WriteInt(GeneralCalculation general, ConfigNode node, int valueKey, int nodeKey)
      {
         int value;
         if(general.TryGetValue<int>(ResourceLookup.GetString(valueKey), out value))
            node.AddInt(ResourceLookup.GetString(nodeKey), value);
      }

      /// <summary>
      /// Writes the double only when the key is set.
      /// </summary>
      private static void WriteDouble(GeneralCalculation general, ConfigNode node, int valueKey, int nodeKey)
      {
         double value;
         if(general.TryGetValue<double>(ResourceLookup.GetString(valueKey), out value))
            node.AddDouble(ResourceLookup.GetString(nodeKey), value);
      }

      /// <summary>
      /// Writes the bool only when the key is set.
      /// </summary>
      private static void WriteBool(GeneralCalculation general, ConfigNode node, int valueKey, int nodeKey)
      {
         bool value;
         if(general.TryGetValue<bool>(ResourceLookup.GetString(valueKey), out value))
            node.AddBool(ResourceLookup.GetString(nodeKey), value);
      }

      /// <summary>
      /// Writes the string only when the key is set. On load, the two leading strings come back as
      /// empty strings instead of staying unset.
      /// </summary>
      private static void WriteString(GeneralCalculation general, ConfigNode node, int valueKey, int nodeKey)
      {
         string value;
         if(general.TryGetValue<string>(ResourceLookup.GetString(valueKey), out value))
            node.AddString(ResourceLookup.GetString(nodeKey), value);
      }

      /// <summary>
      /// Writes the general calculation store into the node, mirroring LoadGeneralCalculation.
      /// Scalar values go through the Write helpers. The loading, intensity values and construction
      /// layers each get their own child nodes.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void SaveGeneralCalculation(GeneralCalculation general, ConfigNode node)
      {
         WriteString(general, node, 809602, 809628);
         WriteString(general, node, 809652, 809678);
         WriteEnum<CalculationType>(general, node, 809702, 809738);
         WriteEnum<CalculationOptions>(general, node, 809772, 809814);
         WriteEnum<ConstructionOptions>(general, node, 809854, 809898);
         WriteEnum<Zone>(general, node, 809940, 809952);
         WriteEnum<TerraType>(general, node, 809964, 809988);
         WriteEnum<TerraType>(general, node, 805960, 805938);
         WriteEnum<ReliefType>(general, node, 810010, 810036);
         WriteDouble(general, node, 810060, 810096);
         WriteDouble(general, node, 810110, 810158);
         WriteEnum<RegionDaysNumber>(general, node, 810202, 810242);
         WriteDouble(general, node, 810278, 810322);
         WriteEnum<Category>(general, node, 810364, 810384);
         WriteEnum<Strips>(general, node, 810404, 810420);
         WriteEnum<RoadBedType>(general, node, 810436, 810464);
         WriteDouble(general, node, 810490, 810520);
         WriteEnum<EarthBedType>(general, node, 810548, 810580);
         WriteDouble(general, node, 810608, 810640);
         WriteDouble(general, node, 810670, 810698);
         WriteEnum<CompactionFactor>(general, node, 810724, 810762);
         WriteDouble(general, node, 810798, 810856);
         WriteDouble(general, node, 810912, 810936);
         WriteBool(general, node, 810958, 811012);
         WriteDouble(general, node, 811064, 811112);
         WriteDouble(general, node, 811150, 811204);
         WriteDouble(general, node, 811248, 811298);
         WriteDouble(general, node, 811338, 811390);
         WriteInt(general, node, 811432, 811460);
         WriteEnum<SafetyPercent>(general, node, 811486, 811514);
         WriteEnum<TrafficSpeed>(general, node, 811540, 811566);
         WriteBool(general, node, 811590, 811614);

         Loading loading;
         // The loading child node is added only when a loading value is present. Its contents are
         // written by the loading serializer.
         if(general.TryGetValue<Loading>(ResourceLookup.GetString(811636), out loading))
            LoadingListSerializer.LoadingSerializer.Instance.SaveToDocument(node.AddChild(ResourceLookup.GetString(811654)), loading);

         WriteEnum<LoadingOptions>(general, node, 811672, 811706);
         WriteDouble(general, node, 811738, 811772);
         WriteDouble(general, node, 811802, 811836);
         WriteDouble(general, node, 811866, 811892);
         WriteDouble(general, node, 811916, 811934);
         WriteDouble(general, node, 811950, 811956);
         WriteInt(general, node, 811962, 811968);
         WriteInt(general, node, 811974, 811984);
         WriteInt(general, node, 811994, 812018);
         WriteString(general, node, 812040, 812092);
         WriteDouble(general, node, 812140, 812162);

         IList<SP37_13330_2012IntensityValue> intensityValues;
         // Each intensity value becomes one child holding its name, a reduction-factor child and
         // its double value. These are the three parts LoadGeneralCalculation reads back.
         if(general.TryGetValue<IList<SP37_13330_2012IntensityValue>>(ResourceLookup.GetString(812182), out intensityValues))
         {
            ConfigNode intensityNode = node.AddChild(ResourceLookup.GetString(812218));
            for(int i = 0; i < intensityValues.Count; i++)
            {
               SP37_13330_2012IntensityValue value = intensityValues[i];
               ConfigNode valueNode = intensityNode.AddChild(ResourceLookup.GetString(812252));
               valueNode.AddString(ResourceLookup.GetString(812268), value.Name);
               SP37ReductionFactorSerializer.Instance.SaveToDocument(valueNode.AddChild(ResourceLookup.GetString(812280)), value.Factor);
               valueNode.AddDouble(ResourceLookup.GetString(812314), value.Value);
            }
         }

         WriteEnum<DrainageType>(general, node, 812328, 812358);
         WriteDouble(general, node, 812386, 812420);
         WriteDouble(general, node, 812452, 812500);
         WriteDouble(general, node, 812544, 812588);
         WriteDouble(general, node, 812628, 812672);
         WriteEnum<ArrangementsType>(general, node, 812712, 812740);
         WriteDouble(general, node, 812768, 812806);
         WriteDouble(general, node, 812842, 812866);
         WriteDouble(general, node, 812888, 812926);
         WriteEnum<CrossRoadType>(general, node, 812962, 812996);
         WriteDouble(general, node, 813026, 813064);
         WriteDouble(general, node, 813100, 813138);
         WriteDouble(general, node, 813174, 813202);
         WriteDouble(general, node, 813228, 813254);
         WriteDouble(general, node, 813278, 813308);
         WriteBool(general, node, 813336, 813362);

         IList<ConstructionLayer> constructionLayers;
         // Each layer becomes one child node. The three doubles are Height, Price and AgeFactor.
         // The layer type is written as its enum name, and the material goes in its own child
         // node.
         if(general.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(813386), out constructionLayers))
         {
            ConfigNode layersNode = node.AddChild(ResourceLookup.GetString(813428));
            for(int i = 0; i < constructionLayers.Count; i++)
            {
               ConfigNode layerNode = layersNode.AddChild(ResourceLookup.GetString(813444));
               ConstructionLayer layer = constructionLayers[i];
               layerNode.AddDouble(ResourceLookup.GetString(813458), layer.Height);
               layerNode.AddDouble(ResourceLookup.GetString(813474), layer.Price);
               layerNode.AddDouble(ResourceLookup.GetString(813488), layer.AgeFactor);
               // Enum.GetName gives the member's name here, so the layer type is saved as text
               // rather than as a number.
               layerNode.AddString(ResourceLookup.GetString(813510), Enum.GetName(typeof(LayerType), layer.LayerType));
               MaterialListSerializer.SaveMaterial(layerNode.AddChild(ResourceLookup.GetString(813522)), layer.Material);
            }
         }
      }

      /// <summary>
      /// Replaces the group list with the groups stored under the node. Every child of the node
      /// becomes a group named from an attribute, and every child of a group node becomes one item.
      /// The list is never empty afterwards: a null node or one with no children yields a single
      /// default group.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void LoadReinforcement(ConfigNode node, ReinforcementGroupList groups)
      {
         groups.Clear();

         if(node != null)
         {
            foreach(ConfigNode groupNode in node.Children)
            {
               // The group is added to the list before its name and items are filled in.
               ReinforcementGroup group = groups.AddGroup();
               group.SetName(groupNode.FindAttribute(ResourceLookup.GetString(813542)).Value);

               foreach(ConfigNode itemNode in groupNode.Children)
               {
                  // The item starts from its default value and each field is then set from the
                  // item node. A missing double falls back to 0, and the layer type is parsed from
                  // its stored name.
                  var item = default(ReinforcementItem);
                  item.Material = MaterialListSerializer.LoadMaterial(itemNode.FindChild(ResourceLookup.GetString(813554)));
                  item.LayerType = VersionedSerializer.ParseEnum<LayerType>(
                     itemNode.GetString(ResourceLookup.GetString(813574), ResourceLookup.GetString(813586)),
                     default(LayerType));
                  item.Thickness = itemNode.GetDouble(ResourceLookup.GetString(813596), 0d);
                  item.Length = itemNode.GetDouble(ResourceLookup.GetString(813612), 0d);
                  item.Weight = itemNode.GetDouble(ResourceLookup.GetString(813626), 0d);
                  item.Pitch = itemNode.GetDouble(ResourceLookup.GetString(813636), 0d);
                  item.Offset = itemNode.GetDouble(ResourceLookup.GetString(813646), 0d);
                  group.Add(item);
               }
            }
         }

         // This fallback also runs when the file had group nodes that held no groups. For example,
         // a null node produces one group whose name is sDefaultVariantName formatted with 1.
         if(groups.GetCount() == 0)
         {
            ReinforcementGroup group = groups.AddGroup();
            group.SetName(string.Format(Resources.sDefaultVariantName, 1));
         }
      }

      /// <summary>
      /// Writes one child node per group, carrying its name as an attribute, and one child per item
      /// holding the layer type name, five doubles and a material child. LoadReinforcement reads
      /// all children of a group node as items, so items are the only children added to a group
      /// node.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      private void SaveReinforcement(ConfigNode node, ReinforcementGroupList groups)
      {
         for(int i = 0; i < groups.GetCount(); i++)
         {
            ReinforcementGroup group = groups.GetGroup(i);
            ConfigNode groupNode = node.AddChild(ResourceLookup.GetString(813658));
            groupNode.AddAttribute(ResourceLookup.GetString(813676), group.GetName());

            for(int j = 0; j < group.GetCount(); j++)
            {
               ReinforcementItem item = group.GetItem(j);
               ConfigNode itemNode = groupNode.AddChild(ResourceLookup.GetString(813688));
               itemNode.AddString(ResourceLookup.GetString(813702), Enum.GetName(typeof(LayerType), item.LayerType));
               itemNode.AddDouble(ResourceLookup.GetString(813714), item.Thickness);
               itemNode.AddDouble(ResourceLookup.GetString(813730), item.Length);
               itemNode.AddDouble(ResourceLookup.GetString(813744), item.Weight);
               itemNode.AddDouble(ResourceLookup.GetString(813754), item.Pitch);
               itemNode.AddDouble(ResourceLookup.GetString(813764), item.Offset);
               MaterialListSerializer.SaveMaterial(itemNode.AddChild(ResourceLookup.GetString(813776)), item.Material);
            }
         }
      }

      /// <summary>
      /// Fills the document from the node. The general calculation is read only when the document
      /// has one. Reinforcement and calculation flags come from their own child nodes, and the
      /// current calculation index, revision and lock flag are read last.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void LoadFromDocument(ConfigNode node, CalculationDocument document)
      {
         GeneralCalculation general = PavementUtilities.GetGeneralCalculation(document);
         if(general != null)
            this.LoadGeneralCalculation(general, node);

         // The group list comes from document.GetState() and is cleared and rebuilt in place.
         this.LoadReinforcement(node.FindChild(ResourceLookup.GetString(813796)), document.GetState());
         this.LoadCalculationFlags(node.FindChild(ResourceLookup.GetString(813816)), document.Calculations);
         // A missing current calculation or revision loads as 0.
         document.CurrentCalculation = node.GetInt(ResourceLookup.GetString(813856), 0);
         document.SetRevision(node.GetInt(ResourceLookup.GetString(813896), 0));
         // A missing lock flag defaults to true, so a file without this entry loads as locked.
         document.SetIsLocked(node.GetBool(ResourceLookup.GetString(813928), true));
      }

      /// <summary>
      /// Writes the document in the order: general values, calculation flags, reinforcement, then
      /// the three document-level values. The flag and reinforcement child nodes are added even
      /// when they will be empty, which is why LoadReinforcement can still find its node and fall
      /// back to a default group.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void SaveToDocument(ConfigNode node, CalculationDocument document)
      {
         // General values are skipped entirely when the document has no general calculation, so
         // none of their nodes are written.
         GeneralCalculation general = PavementUtilities.GetGeneralCalculation(document);
         if(general != null)
            this.SaveGeneralCalculation(general, node);

         this.SaveCalculationFlags(node.AddChild(ResourceLookup.GetString(813968)), document.Calculations);
         this.SaveReinforcement(node.AddChild(ResourceLookup.GetString(814008)), document.GetState());
         // The current calculation is stored as a plain integer, and LoadFromDocument assigns it
         // back without a range check against the calculation count.
         node.AddInt(ResourceLookup.GetString(814028), document.CurrentCalculation);
         node.AddInt(ResourceLookup.GetString(814068), document.GetRevision());
         node.AddBool(ResourceLookup.GetString(814100), document.GetIsLocked());
      }
   }
}
