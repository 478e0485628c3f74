/*
 * Reads and writes a list of road-bed materials as a tree of ConfigNode entries. ReadContent and
 * WriteContent walk one shared materials collection, one child node per material. LoadMaterial
 * picks a material class from the node's type attribute, SaveMaterial picks one by the object's
 * runtime type, and each hands off to a nested per-type mapper held in a static instance. Every
 * mapper reads and writes the name, description, path, hatch and user-change fields alongside its
 * own numeric groups. All node keys and type values come from ResourceLookup by numeric id, so a
 * load finds a value only if the matching save used the same lookup.
 */
using System;

namespace MaterialDocuments {
    using System.Collections.Generic;
    using System.Text;
    using RoadBed.Calculations.Materials;
    using RoadBed.FoundationClasses;
    using RoadBed.Serializible;
    using App.Tree;
    using Serialization;
    using Documents3;
    using Localization;

    /// <summary>
    /// Versioned serializer for a whole material list. The two static helpers at the top convert
    /// the per-material user-change list, and the two static dispatchers route each material node
    /// to the nested mapper for its class.
    /// </summary>
    internal class MaterialListSerializer : VersionedSerializer {
        /// <summary>
        /// The collection that ReadContent fills and WriteContent walks; it is the one handed to
        /// the constructor, so loading changes the caller's list directly.
        /// </summary>
        private RoadBedCollection<Material> materials;
        /// <summary>
        /// Chooses whether ReadContent adds to the existing collection (true) or empties it first
        /// (false).
        /// </summary>
        private bool append = false;

        /// <summary>
        /// Rebuilds material.UserChanges from the node and clears it first, so a reload replaces
        /// the list instead of merging into it. The text form written by SaveUserChanges is
        /// preferred; only when that key is missing does it fall back to the numeric
        /// OldMaterialUserChanges mask.
        /// </summary>
        private static void LoadUserChanges(Material material, ConfigNode node) {
            material.UserChanges.Clear();
            // Null is passed as the default so that a missing key can be told apart from a present
            // but empty string. An empty string takes the text branch and adds nothing.
            string value = node.GetString(ResourceLookup.GetString(821780), null);
            if (value == null) {
                // Legacy path: the stored long is cast to the flags enum, and a member's name is
                // added when all of its bits are present in the mask. For example, a mask that
                // combines two single-bit members yields those two names, in the order
                // Enum.GetValues lists them.
                OldMaterialUserChanges flags = (OldMaterialUserChanges)node.GetLong(ResourceLookup.GetString(821814), 0L);
                foreach (OldMaterialUserChanges flag in Enum.GetValues(typeof(OldMaterialUserChanges))) {
                    // None is skipped because a zero value passes the bit test for any mask.
                    // Without this check, None would be added to every material read through this
                    // path.
                    if (flag != OldMaterialUserChanges.None) {
                        if ((flags & flag) == flag) {
                            material.UserChanges.Add(Enum.GetName(typeof(OldMaterialUserChanges), flag));
                        }
                    }
                }
            } else {
                // Text path: entries are comma-separated. Empty pieces from doubled or trailing
                // commas are dropped and each kept piece is trimmed, so "A, B," gives "A" and "B".
                string[] parts = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < parts.Length; i++) {
                    material.UserChanges.Add(parts[i].Trim());
                }
            }
        }

        /// <summary>
        /// Writes the user changes in two forms: the comma-joined text that LoadUserChanges
        /// prefers, and a numeric OldMaterialUserChanges mask for its fallback path. Names that are
        /// not members of that enum survive only in the text.
        /// </summary>
        private static void SaveUserChanges(Material material, ConfigNode node) {
            StringBuilder text = new StringBuilder();
            // Enum.GetValues and Enum.GetNames list members in the same order, so a name's
            // position in the names array also indexes its value in this array.
            Array values = Enum.GetValues(typeof(OldMaterialUserChanges));
            Dictionary<string, int> indices = new Dictionary<string, int>();
            string[] names = Enum.GetNames(typeof(OldMaterialUserChanges));
            for (int i = 0; i < names.Length; i++) {
                // Maps each member name to its position so that a change name can be turned into
                // its enum value with one dictionary lookup.
                indices[names[i]] = i;
            }
            // The mask starts at None and only gains bits through the OR below, so a material with
            // no matching names stores the None value.
            OldMaterialUserChanges flags = OldMaterialUserChanges.None;
            foreach (string change in material.UserChanges) {
                // A comma goes before every entry except the first, giving "A,B" with no leading
                // or trailing separator. This is the format the Split in LoadUserChanges takes
                // apart.
                if (text.Length > 0) {
                    text.Append(',');
                }
                text.Append(change);
                // Only exact, case-sensitive matches of a member name add to the mask. For
                // example, with changes "X" and "Custom" where only X is a member, the text is
                // "X,Custom" and the mask equals X's value.
                if (indices.TryGetValue(change, out int index)) {
                    flags |= (OldMaterialUserChanges)values.GetValue(index);
                }
            }
            // Both keys are written even when UserChanges is empty. In that case they hold an
            // empty string and the None mask, and LoadUserChanges takes the text branch and yields
            // an empty list.
            node.AddString(ResourceLookup.GetString(821840), text.ToString());
            node.AddLong(ResourceLookup.GetString(821874), (long)flags);
        }

        /// <summary>
        /// Загрузка объекта из документа
        /// </summary>
        public static Material LoadMaterial(ConfigNode node) {
            // The name is read here only to pass to the material constructor; the chosen mapper
            // reads the name again along with the other fields.
            string name = node.GetString(ResourceLookup.GetString(821900), string.Empty);
            // The type attribute must be present, because its Value is read without a null check.
            // Its text is compared against a fixed sequence of ResourceLookup values, and the
            // first equal one selects the material class and mapper.
            string type = node.FindAttribute(ResourceLookup.GetString(821916)).Value;
            if (type.Equals(ResourceLookup.GetString(821936))) {
                RoadBedAsphalt asphalt = new RoadBedAsphalt(name);
                AsphaltSerializer.AsphaltInstance.LoadFromDocument(node, asphalt);
                return asphalt;
            }
            if (type.Equals(ResourceLookup.GetString(821954))) {
                RoadBedConcrete concrete = new RoadBedConcrete(name);
                ConcreteSerializer.ConcreteInstance.LoadFromDocument(node, concrete);
                return concrete;
            }
            if (type.Equals(ResourceLookup.GetString(821974))) {
                RoadBedStone stone = new RoadBedStone(name);
                StoneSerializer.StoneInstance.LoadFromDocument(node, stone);
                return stone;
            }
            // This branch and the NotLinkedGround branch below both construct a
            // RoadBedNotLinkedGround but fill it through different mappers, so the stored type
            // value alone decides which key layout is read.
            if (type.Equals(ResourceLookup.GetString(821988))) {
                RoadBedNotLinkedGround sand = new RoadBedNotLinkedGround(name);
                SandSerializer.SandInstance.LoadFromDocument(node, sand);
                return sand;
            }
            if (type.Equals(ResourceLookup.GetString(822000))) {
                RoadBedGeosynthetics geosynthetics = new RoadBedGeosynthetics(name);
                GeosyntheticsSerializer.GeosyntheticsInstance.LoadFromDocument(node, geosynthetics);
                return geosynthetics;
            }
            if (type.Equals(ResourceLookup.GetString(822030))) {
                RoadBedNotLinkedGround notLinked = new RoadBedNotLinkedGround(name);
                NotLinkedGroundSerializer.NotLinkedGroundInstance.LoadFromDocument(node, notLinked);
                return notLinked;
            }
            if (type.Equals(ResourceLookup.GetString(822064))) {
                RoadBedLinkedGround linked = new RoadBedLinkedGround(name);
                LinkedGroundSerializer.LinkedGroundInstance.LoadFromDocument(node, linked);
                return linked;
            }
            if (type.Equals(ResourceLookup.GetString(822092))) {
                RoadbedPCP pcp = new RoadbedPCP(name);
                PcpSerializer.PcpInstance.LoadFromDocument(node, pcp);
                return pcp;
            }
            if (type.Equals(ResourceLookup.GetString(822102))) {
                RoadbedReinforcedConcrete reinforced = new RoadbedReinforcedConcrete(name);
                ReinforcedConcreteSerializer.ReinforcedConcreteInstance.LoadFromDocument(node, reinforced);
                return reinforced;
            }
            // An unrecognised type value yields null, which ReadContent skips instead of adding to
            // the collection.
            return null;
        }

        /// <summary>
        /// Запись объекта в документ
        /// </summary>
        public static void SaveMaterial(ConfigNode node, Material material) {
            // Dispatch by runtime type: each as-cast is tried in turn and the first non-null
            // result picks the mapper. That mapper also writes the type attribute LoadMaterial
            // later matches. A material of none of these types returns without writing anything
            // into the node.
            RoadBedAsphalt asphalt = material as RoadBedAsphalt;
            if (asphalt != null) {
                AsphaltSerializer.AsphaltInstance.SaveToDocument(node, asphalt);
                return;
            }
            RoadBedConcrete concrete = material as RoadBedConcrete;
            if (concrete != null) {
                ConcreteSerializer.ConcreteInstance.SaveToDocument(node, concrete);
                return;
            }
            RoadBedStone stone = material as RoadBedStone;
            if (stone != null) {
                StoneSerializer.StoneInstance.SaveToDocument(node, stone);
                return;
            }
            RoadBedGeosynthetics geosynthetics = material as RoadBedGeosynthetics;
            if (geosynthetics != null) {
                GeosyntheticsSerializer.GeosyntheticsInstance.SaveToDocument(node, geosynthetics);
                return;
            }
            // Every RoadBedNotLinkedGround is written through NotLinkedGroundSerializer, whichever
            // LoadMaterial branch created it.
            RoadBedNotLinkedGround notLinked = material as RoadBedNotLinkedGround;
            if (notLinked != null) {
                NotLinkedGroundSerializer.NotLinkedGroundInstance.SaveToDocument(node, notLinked);
                return;
            }
            RoadBedLinkedGround linked = material as RoadBedLinkedGround;
            if (linked != null) {
                LinkedGroundSerializer.LinkedGroundInstance.SaveToDocument(node, linked);
                return;
            }
            RoadbedPCP pcp = material as RoadbedPCP;
            if (pcp != null) {
                PcpSerializer.PcpInstance.SaveToDocument(node, pcp);
                return;
            }
            RoadbedReinforcedConcrete reinforced = material as RoadbedReinforcedConcrete;
            if (reinforced != null) {
                ReinforcedConcreteSerializer.ReinforcedConcreteInstance.SaveToDocument(node, reinforced);
                return;
            }
        }

        /// <summary>
        /// Stores the collection that ReadContent fills and WriteContent walks. The append flag
        /// decides whether a read adds to the existing items or replaces them.
        /// </summary>
        public MaterialListSerializer(RoadBedCollection<Material> materials, bool append) {
            this.materials = materials;
            this.append = append;
        }

        /// <summary>
        /// Signature, Version and Alias are supplied to the VersionedSerializer base. Signature and
        /// Alias come from ResourceLookup, and Version is a constant.
        /// </summary>
        protected override string Signature {
            get {
                return ResourceLookup.GetString(822142);
            }
        }

        /// <summary>
        /// Fixed at 2 for everything this class writes. ReadContent does not branch on it;
        /// differences between layouts are handled by per-key defaults, the user-change fallback
        /// and the null checks in the mappers.
        /// </summary>
        protected override int Version {
            get {
                return 2;
            }
        }

        protected override string Alias {
            get {
                return ResourceLookup.GetString(822180);
            }
        }

        protected override void ReadContent(ConfigNode node) {
            // Without append the collection is emptied first, so a read replaces the list. With
            // append, the loaded materials are added after the existing ones.
            if (!this.append) {
                materials.Clear();
            }
            // Each direct child is one material, taken in document order. Children whose type is
            // unknown come back null and are dropped, so the loaded count can be lower than the
            // child count; for example, five children with one unknown type add four materials.
            foreach (ConfigNode child in node.Children) {
                Material mat = MaterialListSerializer.LoadMaterial(child);
                if (mat != null) {
                    materials.Add(mat);
                }
            }
        }

        protected override void WriteContent(ConfigNode node) {
            // Writes one child node per material in collection order, so ReadContent restores the
            // same order. The child is created before SaveMaterial runs, so a material whose type
            // SaveMaterial does not handle still leaves an empty child.
            for (int i = 0; i < materials.Count; ++i) {
                ConfigNode data = node.AddChild(ResourceLookup.GetString(822202));
                MaterialListSerializer.SaveMaterial(data, materials[i]);
            }
        }

        /// <summary>
        /// Maps RoadBedAsphalt to and from a node. AsphaltInstance is the one shared instance the
        /// outer dispatchers call, and it holds no per-call state.
        /// </summary>
        private class AsphaltSerializer : DocumentMapper<RoadBedAsphalt> {
            public const string AsphaltTag = "Asphalt";
            public static readonly AsphaltSerializer AsphaltInstance = new AsphaltSerializer();

            /// <summary>
            /// Загрузка объекта из документа
            /// </summary>
            public override void LoadFromDocument(ConfigNode node, RoadBedAsphalt mat) {
                // Common fields come first. A missing hatch falls back to a default from
                // ResourceLookup, while name, description and path fall back to empty strings.
                mat.Name = node.GetString(ResourceLookup.GetString(822222), string.Empty);
                mat.Description = node.GetString(ResourceLookup.GetString(822234), string.Empty);
                mat.Path = node.GetString(ResourceLookup.GetString(822260), string.Empty);
                mat.Hatch = node.GetString(ResourceLookup.GetString(822272), ResourceLookup.GetString(822286));
                LoadUserChanges(mat, node);
                // Options is collected locally from three stored bools and assigned once at the
                // end, so any flags the new object started with are replaced.
                RoadBedAsphalt.Option options = 0;
                // The deflection group and its array child are used without null checks, so both
                // must be present. Edeflect takes five values, each defaulting to 0 when its key
                // is missing.
                ConfigNode eDeflect = node.FindChild(ResourceLookup.GetString(822298));
                ConfigNode eD = eDeflect.FindChild(ResourceLookup.GetString(822316));
                mat.Edeflect[0] = eD.GetDouble(ResourceLookup.GetString(822334), 0);
                mat.Edeflect[1] = eD.GetDouble(ResourceLookup.GetString(822344), 0);
                mat.Edeflect[2] = eD.GetDouble(ResourceLookup.GetString(822354), 0);
                mat.Edeflect[3] = eD.GetDouble(ResourceLookup.GetString(822364), 0);
                mat.Edeflect[4] = eD.GetDouble(ResourceLookup.GetString(822374), 0);
                // The simple-value flag and SimpleEdeflect are stored side by side and both are
                // always read. Toggling the flag later therefore does not lose either the array or
                // the single value.
                if (eDeflect.GetBool(ResourceLookup.GetString(822384), false)) {
                    options |= RoadBedAsphalt.Option.IsASimpleEdeflection;
                }
                mat.SimpleEdeflect = eDeflect.GetDouble(ResourceLookup.GetString(822418), 0);
                // The static group has the same shape as the deflection group but holds four
                // Estatic values, plus its own flag and SimpleEstatic.
                ConfigNode eStatic = node.FindChild(ResourceLookup.GetString(822446));
                ConfigNode eS = eStatic.FindChild(ResourceLookup.GetString(822462));
                mat.Estatic[0] = eS.GetDouble(ResourceLookup.GetString(822480), 0);
                mat.Estatic[1] = eS.GetDouble(ResourceLookup.GetString(822490), 0);
                mat.Estatic[2] = eS.GetDouble(ResourceLookup.GetString(822500), 0);
                mat.Estatic[3] = eS.GetDouble(ResourceLookup.GetString(822510), 0);
                if (eStatic.GetBool(ResourceLookup.GetString(822520), false)) {
                    options |= RoadBedAsphalt.Option.IsASimpleEstatic;
                }
                mat.SimpleEstatic = eStatic.GetDouble(ResourceLookup.GetString(822554), 0);
                // This group holds only a flag and CustomEdispl, with no array.
                ConfigNode eSimple = node.FindChild(ResourceLookup.GetString(822582));
                if (eSimple.GetBool(ResourceLookup.GetString(822596), false)) {
                    options |= RoadBedAsphalt.Option.IsASimpleEspl;
                }
                mat.CustomEdispl = eSimple.GetDouble(ResourceLookup.GetString(822630), 0);
                // The remaining moduli sit under one child that also holds a two-value Alpha node.
                // StrengthReductionFactor is the only value here with a non-zero default, 0.8,
                // used when its key is absent.
                ConfigNode others = node.FindChild(ResourceLookup.GetString(822658));
                mat.Ebend = others.GetDouble(ResourceLookup.GetString(822670), 0);
                mat.M = others.GetDouble(ResourceLookup.GetString(822686), 0);
                mat.R0 = others.GetDouble(ResourceLookup.GetString(822692), 0);
                mat.StrengthReductionFactor = others.GetDouble(ResourceLookup.GetString(822700), 0.8);
                ConfigNode alpha = others.FindChild(ResourceLookup.GetString(822750));
                mat.Alpha[0] = alpha.GetDouble(ResourceLookup.GetString(822764), 0);
                mat.Alpha[1] = alpha.GetDouble(ResourceLookup.GetString(822778), 0);
                // Gamma is read from the material node itself, not from one of the child groups.
                mat.Gamma = node.GetDouble(ResourceLookup.GetString(822792), 0);
                // Assigning here, after all three flag checks, makes the stored bools the only
                // source of these Options bits.
                mat.Options = options;
            }

            /// <summary>
            /// Запись объекта в документ
            /// </summary>
            public override void SaveToDocument(ConfigNode node, RoadBedAsphalt mat) {
                // Handle and the type attribute are written first. The attribute value is what
                // LoadMaterial compares to choose this mapper; LoadFromDocument does not read the
                // Handle back.
                node.AddString(ResourceLookup.GetString(822806), mat.Handle);
                node.AddAttribute(ResourceLookup.GetString(822822), ResourceLookup.GetString(822842));
                node.AddString(ResourceLookup.GetString(822860), mat.Name);
                node.AddString(ResourceLookup.GetString(822872), mat.Description);
                node.AddString(ResourceLookup.GetString(822898), mat.Path);
                node.AddString(ResourceLookup.GetString(822910), mat.Hatch);
                SaveUserChanges(mat, node);
                // The group and array nesting matches what LoadFromDocument walks, so renaming a
                // group on one side alone breaks the reload of every asphalt material.
                ConfigNode eDeflect = node.AddChild(ResourceLookup.GetString(822924));
                ConfigNode eD = eDeflect.AddChild(ResourceLookup.GetString(822942));
                eD.AddDouble(ResourceLookup.GetString(822960), mat.Edeflect[0]);
                eD.AddDouble(ResourceLookup.GetString(822970), mat.Edeflect[1]);
                eD.AddDouble(ResourceLookup.GetString(822980), mat.Edeflect[2]);
                eD.AddDouble(ResourceLookup.GetString(822990), mat.Edeflect[3]);
                eD.AddDouble(ResourceLookup.GetString(823000), mat.Edeflect[4]);
                // Each flag is written in both cases, true or false, so LoadFromDocument always
                // finds a key instead of relying on its false default.
                if ((mat.Options & RoadBedAsphalt.Option.IsASimpleEdeflection) == RoadBedAsphalt.Option.IsASimpleEdeflection) {
                    eDeflect.AddBool(ResourceLookup.GetString(823010), true);
                } else {
                    eDeflect.AddBool(ResourceLookup.GetString(823044), false);
                }
                eDeflect.AddDouble(ResourceLookup.GetString(823078), mat.SimpleEdeflect);
                // The static group is written like the deflection group, with four array values,
                // its flag and SimpleEstatic.
                ConfigNode eStatic = node.AddChild(ResourceLookup.GetString(823106));
                ConfigNode eS = eStatic.AddChild(ResourceLookup.GetString(823122));
                eS.AddDouble(ResourceLookup.GetString(823140), mat.Estatic[0]);
                eS.AddDouble(ResourceLookup.GetString(823150), mat.Estatic[1]);
                eS.AddDouble(ResourceLookup.GetString(823160), mat.Estatic[2]);
                eS.AddDouble(ResourceLookup.GetString(823170), mat.Estatic[3]);
                if ((mat.Options & RoadBedAsphalt.Option.IsASimpleEstatic) == RoadBedAsphalt.Option.IsASimpleEstatic) {
                    eStatic.AddBool(ResourceLookup.GetString(823180), true);
                } else {
                    eStatic.AddBool(ResourceLookup.GetString(823214), false);
                }
                eStatic.AddDouble(ResourceLookup.GetString(823248), mat.SimpleEstatic);
                // This group has no array, only the IsASimpleEspl flag and CustomEdispl.
                ConfigNode eSimple = node.AddChild(ResourceLookup.GetString(823276));
                if ((mat.Options & RoadBedAsphalt.Option.IsASimpleEspl) == RoadBedAsphalt.Option.IsASimpleEspl) {
                    eSimple.AddBool(ResourceLookup.GetString(823290), true);
                } else {
                    eSimple.AddBool(ResourceLookup.GetString(823324), false);
                }
                eSimple.AddDouble(ResourceLookup.GetString(823358), mat.CustomEdispl);
                // Alpha is nested under the others group, where LoadFromDocument looks for it, and
                // Gamma goes on the material node last.
                ConfigNode others = node.AddChild(ResourceLookup.GetString(823386));
                others.AddDouble(ResourceLookup.GetString(823398), mat.Ebend);
                others.AddDouble(ResourceLookup.GetString(823414), mat.M);
                others.AddDouble(ResourceLookup.GetString(823420), mat.R0);
                others.AddDouble(ResourceLookup.GetString(823428), mat.StrengthReductionFactor);
                ConfigNode alpha = others.AddChild(ResourceLookup.GetString(823478));
                alpha.AddDouble(ResourceLookup.GetString(823492), mat.Alpha[0]);
                alpha.AddDouble(ResourceLookup.GetString(823506), mat.Alpha[1]);
                node.AddDouble(ResourceLookup.GetString(823520), mat.Gamma);
            }
        }

        /// <summary>
        /// Maps RoadBedConcrete: the common fields, a child group holding Ebend and Edispl, and Btb
        /// and Gamma on the material node.
        /// </summary>
        private class ConcreteSerializer : DocumentMapper<RoadBedConcrete> {
            public const string ConcreteTag = "Concrete";
            public static readonly ConcreteSerializer ConcreteInstance = new ConcreteSerializer();

            /// <summary>
            /// Загрузка объекта из документа
            /// </summary>
            public override void LoadFromDocument(ConfigNode node, RoadBedConcrete mat) {
                mat.Name = node.GetString(ResourceLookup.GetString(823534), string.Empty);
                mat.Description = node.GetString(ResourceLookup.GetString(823546), string.Empty);
                mat.Path = node.GetString(ResourceLookup.GetString(823572), string.Empty);
                mat.Hatch = node.GetString(ResourceLookup.GetString(823584), ResourceLookup.GetString(823598));
                LoadUserChanges(mat, node);
                // The group child is used without a null check, so it must be present. Its two
                // moduli, Btb and Gamma all default to 0 when their keys are missing.
                ConfigNode others = node.FindChild(ResourceLookup.GetString(823610));
                mat.Ebend = others.GetDouble(ResourceLookup.GetString(823628), 0);
                mat.Edispl = others.GetDouble(ResourceLookup.GetString(823640), 0);
                mat.Btb = node.GetDouble(ResourceLookup.GetString(823654), 0);
                mat.Gamma = node.GetDouble(ResourceLookup.GetString(823664), 0);
            }

            /// <summary>
            /// Запись объекта в документ
            /// </summary>
            public override void SaveToDocument(ConfigNode node, RoadBedConcrete mat) {
                // Writes the type attribute first, then the common fields, the Ebend and Edispl
                // group, Btb and Gamma. The Handle is written here, and LoadFromDocument does not
                // read it back.
                node.AddAttribute(ResourceLookup.GetString(823678), ResourceLookup.GetString(823698));
                node.AddString(ResourceLookup.GetString(823718), mat.Handle);
                node.AddString(ResourceLookup.GetString(823734), mat.Name);
                node.AddString(ResourceLookup.GetString(823746), mat.Description);
                node.AddString(ResourceLookup.GetString(823772), mat.Path);
                node.AddString(ResourceLookup.GetString(823784), mat.Hatch);
                SaveUserChanges(mat, node);
                ConfigNode others = node.AddChild(ResourceLookup.GetString(823798));
                others.AddDouble(ResourceLookup.GetString(823816), mat.Ebend);
                node.AddString(ResourceLookup.GetString(823828), mat.Handle);
                others.AddDouble(ResourceLookup.GetString(823844), mat.Edispl);
                node.AddDouble(ResourceLookup.GetString(823858), mat.Btb);
                node.AddDouble(ResourceLookup.GetString(823868), mat.Gamma);
            }
        }

        /// <summary>
        /// Maps RoadBedStone: the common fields, a deformation group with four moduli and two
        /// bools, an optional group with Edeform and a two-value lambda, then StoneType, R0 and
        /// Gamma.
        /// </summary>
        private class StoneSerializer : DocumentMapper<RoadBedStone> {
            public const string StoneTag = "Stone";
            public static readonly StoneSerializer StoneInstance = new StoneSerializer();

            /// <summary>
            /// Загрузка объекта из документа
            /// </summary>
            public override void LoadFromDocument(ConfigNode node, RoadBedStone mat) {
                mat.Name = node.GetString(ResourceLookup.GetString(823882), string.Empty);
                mat.Description = node.GetString(ResourceLookup.GetString(823894), string.Empty);
                mat.Path = node.GetString(ResourceLookup.GetString(823920), string.Empty);
                mat.Hatch = node.GetString(ResourceLookup.GetString(823932), ResourceLookup.GetString(823946));
                LoadUserChanges(mat, node);
                // The first group must be present. Its four moduli default to 0, while R0 is read
                // from the material node rather than from this group.
                ConfigNode deformN = node.FindChild(ResourceLookup.GetString(823970));
                mat.Ebend = deformN.GetDouble(ResourceLookup.GetString(823988), 0);
                mat.Edeflect = deformN.GetDouble(ResourceLookup.GetString(824000), 0);
                mat.Edispl = deformN.GetDouble(ResourceLookup.GetString(824018), 0);
                mat.Estatic = deformN.GetDouble(ResourceLookup.GetString(824032), 0);
                mat.R0 = node.GetDouble(ResourceLookup.GetString(824048), 0);
                // Options is built locally from IsAnEstatic here and IsSimpleLambda below, then
                // assigned whole at the end, so the new object's starting bits are replaced.
                RoadBedStone.Option options = 0;
                if (deformN.GetBool(ResourceLookup.GetString(824056), false)) {
                    options |= RoadBedStone.Option.IsAnEstatic;
                }
                // FortifyByOrganicBinder is stored as a plain bool property, not as an Options
                // bit.
                mat.FortifyByOrganicBinder = deformN.GetBool(ResourceLookup.GetString(824078), false);
                // This group may be missing. When it is, Edeform, both lambda entries and
                // SimpleLambda are set to 0 and IsSimpleLambda stays clear. When it is present,
                // its lambda child must exist, because it is used without a check.
                ConfigNode def = node.FindChild(ResourceLookup.GetString(824126));
                if (def != null) {
                    mat.Edeform = def.GetDouble(ResourceLookup.GetString(824142), 0);
                    ConfigNode lambda = def.FindChild(ResourceLookup.GetString(824158));
                    mat.LambdaDeform[0] = lambda.GetDouble(ResourceLookup.GetString(824174), 0);
                    mat.LambdaDeform[1] = lambda.GetDouble(ResourceLookup.GetString(824186), 0);
                    if (def.GetBool(ResourceLookup.GetString(824196), false)) {
                        options |= RoadBedStone.Option.IsSimpleLambda;
                    }
                    mat.SimpleLambda = def.GetDouble(ResourceLookup.GetString(824230), 0);
                } else {
                    mat.Edeform = 0;
                    mat.LambdaDeform[0] = 0;
                    mat.LambdaDeform[1] = 0;
                    mat.SimpleLambda = 0;
                }
                // StoneType is stored as an enum name. ParseEnum receives the stored text, or a
                // ResourceLookup default when the key is absent, along with default(StoneType) as
                // the fallback value.
                mat.StoneType = ParseEnum(node.GetString(ResourceLookup.GetString(824258), ResourceLookup.GetString(824280)), default(StoneType));
                mat.Gamma = node.GetDouble(ResourceLookup.GetString(824310), 0);
                mat.Options = options;
            }

            /// <summary>
            /// Запись объекта в документ
            /// </summary>
            public override void SaveToDocument(ConfigNode node, RoadBedStone mat) {
                // Writes the type attribute and the common fields first, then the groups that
                // LoadFromDocument reads.
                node.AddAttribute(ResourceLookup.GetString(824324), ResourceLookup.GetString(824344));
                node.AddString(ResourceLookup.GetString(824358), mat.Handle);
                node.AddString(ResourceLookup.GetString(824374), mat.Name);
                node.AddString(ResourceLookup.GetString(824386), mat.Description);
                node.AddString(ResourceLookup.GetString(824412), mat.Path);
                node.AddString(ResourceLookup.GetString(824424), mat.Hatch);
                SaveUserChanges(mat, node);
                ConfigNode deformN = node.AddChild(ResourceLookup.GetString(824438));
                // Edeform is written both into the first group and into the separate group that
                // LoadFromDocument reads it from.
                deformN.AddDouble(ResourceLookup.GetString(824456), mat.Edeform);
                deformN.AddDouble(ResourceLookup.GetString(824472), mat.Ebend);
                deformN.AddDouble(ResourceLookup.GetString(824484), mat.Edeflect);
                deformN.AddDouble(ResourceLookup.GetString(824502), mat.Edispl);
                deformN.AddDouble(ResourceLookup.GetString(824516), mat.Estatic);
                // Flags are written as bools computed from Options, so a clear bit stores false
                // and a reload clears it again.
                deformN.AddBool(ResourceLookup.GetString(824532), (mat.Options & RoadBedStone.Option.IsAnEstatic) == RoadBedStone.Option.IsAnEstatic);
                deformN.AddBool(ResourceLookup.GetString(824554), mat.FortifyByOrganicBinder);
                // StoneType is stored by enum name through Enum.GetName, the form ParseEnum reads
                // back on load.
                node.AddString(ResourceLookup.GetString(824602), Enum.GetName(typeof(StoneType), mat.StoneType));
                // This group is always written, so a reload takes the present branch and reads
                // Edeform and the lambda values from it.
                ConfigNode def = node.AddChild(ResourceLookup.GetString(824624));
                def.AddDouble(ResourceLookup.GetString(824640), mat.Edeform);
                ConfigNode lambda = def.AddChild(ResourceLookup.GetString(824656));
                lambda.AddDouble(ResourceLookup.GetString(824672), mat.LambdaDeform[0]);
                lambda.AddDouble(ResourceLookup.GetString(824684), mat.LambdaDeform[1]);
                lambda = def.AddChild(ResourceLookup.GetString(824694));
                node.AddDouble(ResourceLookup.GetString(824700), mat.R0);
                node.AddDouble(ResourceLookup.GetString(824708), mat.Gamma);
                // The lambda flag and SimpleLambda go on the same group as Edeform, which is where
                // LoadFromDocument looks for them.
                def.AddBool(ResourceLookup.GetString(824722), (mat.Options & RoadBedStone.Option.IsSimpleLambda) == RoadBedStone.Option.IsSimpleLambda);
                def.AddDouble(ResourceLookup.GetString(824756), mat.SimpleLambda);
            }
        }

        /// <summary>
        /// Maps RoadBedNotLinkedGround under the sand type value: the common fields, a four-modulus
        /// group, a Phi group, a Cn group, then GroundType and Gamma.
        /// </summary>
        private class SandSerializer : DocumentMapper<RoadBedNotLinkedGround> {
            public const string SandTag = "Sand";
            public static readonly SandSerializer SandInstance = new SandSerializer();

            /// <summary>
            /// Загрузка объекта из документа
            /// </summary>
            public override void LoadFromDocument(ConfigNode node, RoadBedNotLinkedGround mat) {
                mat.Name = node.GetString(ResourceLookup.GetString(824784), string.Empty);
                mat.Description = node.GetString(ResourceLookup.GetString(824796), string.Empty);
                mat.Path = node.GetString(ResourceLookup.GetString(824822), string.Empty);
                mat.Hatch = node.GetString(ResourceLookup.GetString(824834), ResourceLookup.GetString(824848));
                LoadUserChanges(mat, node);
                // The deforms variable is reused for three successive top-level groups. Each
                // group, and each child looked up inside it, is used without a null check, so all
                // must be present.
                ConfigNode deforms = node.FindChild(ResourceLookup.GetString(824860));
                mat.Ebend = deforms.GetDouble(ResourceLookup.GetString(824878), 0);
                mat.Edeflect = deforms.GetDouble(ResourceLookup.GetString(824890), 0);
                mat.Edispl = deforms.GetDouble(ResourceLookup.GetString(824908), 0);
                mat.Estatic = deforms.GetDouble(ResourceLookup.GetString(824922), 0);
                deforms = node.FindChild(ResourceLookup.GetString(824938));
                // Phi holds five values in an array child. Two further children each hold a flag
                // with a value: one for SimplePhi and one for Phi_static.
                ConfigNode phi = deforms.FindChild(ResourceLookup.GetString(824948));
                mat.Phi[0] = phi.GetDouble(ResourceLookup.GetString(824964), 0);
                mat.Phi[1] = phi.GetDouble(ResourceLookup.GetString(824974), 0);
                mat.Phi[2] = phi.GetDouble(ResourceLookup.GetString(824990), 0);
                mat.Phi[3] = phi.GetDouble(ResourceLookup.GetString(825008), 0);
                mat.Phi[4] = phi.GetDouble(ResourceLookup.GetString(825028), 0);
                phi = deforms.FindChild(ResourceLookup.GetString(825050));
                if (phi.GetBool(ResourceLookup.GetString(825066), false)) {
                    // Options is ORed onto whatever the new object starts with and is not reset
                    // first here, unlike in NotLinkedGroundSerializer.
                    mat.Options |= RoadBedNotLinkedGround.Option.SimplePhi;
                }
                mat.SimplePhi = phi.GetDouble(ResourceLookup.GetString(825098), 0);
                phi = deforms.FindChild(ResourceLookup.GetString(825124));
                if (phi.GetBool(ResourceLookup.GetString(825140), false)) {
                    mat.Options |= RoadBedNotLinkedGround.Option.PhiStaticIsSeriesParameter;
                }
                mat.Phi_static = phi.GetDouble(ResourceLookup.GetString(825174), 0);
                deforms = node.FindChild(ResourceLookup.GetString(825202));
                // The Cn group repeats the Phi layout: a five-value array child, then a
                // simple-value child and a static-value child, each with a flag.
                ConfigNode cn = deforms.FindChild(ResourceLookup.GetString(825210));
                mat.Cn[0] = cn.GetDouble(ResourceLookup.GetString(825226), 0);
                mat.Cn[1] = cn.GetDouble(ResourceLookup.GetString(825236), 0);
                mat.Cn[2] = cn.GetDouble(ResourceLookup.GetString(825252), 0);
                mat.Cn[3] = cn.GetDouble(ResourceLookup.GetString(825270), 0);
                mat.Cn[4] = cn.GetDouble(ResourceLookup.GetString(825290), 0);
                cn = deforms.FindChild(ResourceLookup.GetString(825312));
                if (cn.GetBool(ResourceLookup.GetString(825328), false)) {
                    mat.Options |= RoadBedNotLinkedGround.Option.SimpleCn;
                }
                mat.SimpleCn = cn.GetDouble(ResourceLookup.GetString(825360), 0);
                cn = deforms.FindChild(ResourceLookup.GetString(825386));
                if (cn.GetBool(ResourceLookup.GetString(825402), false)) {
                    mat.Options |= RoadBedNotLinkedGround.Option.CnStaticIsSeriesParameter;
                }
                mat.Cn_static = cn.GetDouble(ResourceLookup.GetString(825436), 0);
                // GroundType is parsed from its stored name, with default(NotLinkedGroundType) as
                // the fallback value.
                mat.GroundType = ParseEnum(node.GetString(ResourceLookup.GetString(825464), ResourceLookup.GetString(825484)), default(NotLinkedGroundType));
                mat.Gamma = node.GetDouble(ResourceLookup.GetString(825506), 0);
            }

            /// <summary>
            /// Запись объекта в документ
            /// </summary>
            public override void SaveToDocument(ConfigNode node, RoadBedNotLinkedGround mat) {
                // Writes the layout LoadFromDocument reads: four moduli, then the Phi and Cn
                // groups, each as an array child followed by a simple child and a static child.
                node.AddAttribute(ResourceLookup.GetString(825520), ResourceLookup.GetString(825540));
                node.AddString(ResourceLookup.GetString(825552), mat.Handle);
                node.AddString(ResourceLookup.GetString(825568), mat.Name);
                node.AddString(ResourceLookup.GetString(825580), mat.Description);
                node.AddString(ResourceLookup.GetString(825606), mat.Path);
                node.AddString(ResourceLookup.GetString(825618), mat.Hatch);
                SaveUserChanges(mat, node);
                ConfigNode deforms = node.AddChild(ResourceLookup.GetString(825632));
                deforms.AddDouble(ResourceLookup.GetString(825650), mat.Ebend);
                deforms.AddDouble(ResourceLookup.GetString(825662), mat.Edeflect);
                deforms.AddDouble(ResourceLookup.GetString(825680), mat.Edispl);
                deforms.AddDouble(ResourceLookup.GetString(825694), mat.Estatic);
                deforms = node.AddChild(ResourceLookup.GetString(825710));
                ConfigNode phi = deforms.AddChild(ResourceLookup.GetString(825720));
                phi.AddDouble(ResourceLookup.GetString(825736), mat.Phi[0]);
                phi.AddDouble(ResourceLookup.GetString(825746), mat.Phi[1]);
                phi.AddDouble(ResourceLookup.GetString(825762), mat.Phi[2]);
                phi.AddDouble(ResourceLookup.GetString(825780), mat.Phi[3]);
                phi.AddDouble(ResourceLookup.GetString(825800), mat.Phi[4]);
                phi = deforms.AddChild(ResourceLookup.GetString(825822));
                // The SimplePhi flag is written as a computed bool, while the static flag just
                // below uses an if/else that also writes true or false. Both forms always write
                // the key.
                phi.AddBool(ResourceLookup.GetString(825838), (mat.Options & RoadBedNotLinkedGround.Option.SimplePhi) == RoadBedNotLinkedGround.Option.SimplePhi);
                phi.AddDouble(ResourceLookup.GetString(825870), mat.SimplePhi);
                phi = deforms.AddChild(ResourceLookup.GetString(825896));
                if ((mat.Options & RoadBedNotLinkedGround.Option.PhiStaticIsSeriesParameter) == RoadBedNotLinkedGround.Option.PhiStaticIsSeriesParameter) {
                    phi.AddBool(ResourceLookup.GetString(825912), true);
                } else {
                    phi.AddBool(ResourceLookup.GetString(825946), false);
                }
                phi.AddDouble(ResourceLookup.GetString(825980), mat.Phi_static);
                // The Cn group is written with the same three-child shape as Phi.
                deforms = node.AddChild(ResourceLookup.GetString(826008));
                ConfigNode cn = deforms.AddChild(ResourceLookup.GetString(826016));
                cn.AddDouble(ResourceLookup.GetString(826032), mat.Cn[0]);
                cn.AddDouble(ResourceLookup.GetString(826042), mat.Cn[1]);
                cn.AddDouble(ResourceLookup.GetString(826058), mat.Cn[2]);
                cn.AddDouble(ResourceLookup.GetString(826076), mat.Cn[3]);
                cn.AddDouble(ResourceLookup.GetString(826096), mat.Cn[4]);
                cn = deforms.AddChild(ResourceLookup.GetString(826118));
                cn.AddBool(ResourceLookup.GetString(826134), (mat.Options & RoadBedNotLinkedGround.Option.SimpleCn) == RoadBedNotLinkedGround.Option.SimpleCn);
                cn.AddDouble(ResourceLookup.GetString(826166), mat.SimpleCn);
                cn = deforms.AddChild(ResourceLookup.GetString(826192));
                if ((mat.Options & RoadBedNotLinkedGround.Option.CnStaticIsSeriesParameter) == RoadBedNotLinkedGround.Option.CnStaticIsSeriesParameter) {
                    cn.AddBool(ResourceLookup.GetString(826208), true);
                } else {
                    cn.AddBool(ResourceLookup.GetString(826242), false);
                }
                cn.AddDouble(ResourceLookup.GetString(826276), mat.Cn_static);
                // GroundType is stored by name so that ParseEnum on load can map it back.
                node.AddString(ResourceLookup.GetString(826304), Enum.GetName(typeof(NotLinkedGroundType), mat.GroundType));
                node.AddDouble(ResourceLookup.GetString(826328), mat.Gamma);
            }
        }

        /// <summary>
        /// Maps RoadBedGeosynthetics: the common fields, a set of Kd coefficients, Options bits
        /// stored as bools directly on the node, two three-value arrays Ka and Knp with a
        /// single-value fallback, and a filtration class stored as a string.
        /// </summary>
        private class GeosyntheticsSerializer : DocumentMapper<RoadBedGeosynthetics> {
            public const string GeosyntheticsTag = "Geosynthetics";
            public static readonly GeosyntheticsSerializer GeosyntheticsInstance = new GeosyntheticsSerializer();

            public override void LoadFromDocument(ConfigNode node, RoadBedGeosynthetics mat) {
                mat.Name = node.GetString(ResourceLookup.GetString(826342), string.Empty);
                mat.Description = node.GetString(ResourceLookup.GetString(826354), string.Empty);
                mat.Path = node.GetString(ResourceLookup.GetString(826380), string.Empty);
                LoadUserChanges(mat, node);
                // The Kd coefficients default to 1 rather than 0 when missing, while Er defaults
                // to 0.
                mat.LargeSandKd = node.GetDouble(ResourceLookup.GetString(826392), 1);
                mat.AverageSandKd = node.GetDouble(ResourceLookup.GetString(826418), 1);
                mat.MinorSandKd = node.GetDouble(ResourceLookup.GetString(826448), 1);
                mat.Hatch = node.GetString(ResourceLookup.GetString(826474), ResourceLookup.GetString(826488));
                mat.OtherKd = node.GetDouble(ResourceLookup.GetString(826502), 1);
                mat.Er = node.GetDouble(ResourceLookup.GetString(826520), 0);
                // Options is reset, then each stored bool ORs in its bit, so a bit ends up set
                // only when at least one of its keys is true.
                mat.Options = 0;
                if (node.GetBool(ResourceLookup.GetString(826528), false)) {
                    mat.Options |= RoadBedGeosynthetics.Option.IsOtherGround;
                }
                if (node.GetBool(ResourceLookup.GetString(826542), false)) {
                    mat.Options |= RoadBedGeosynthetics.Option.SimpleKd;
                }
                // SimpleKa and SimpleKnp are each tested twice, under separate lookup ids. Because
                // bits are only ORed in, a true value under either one sets the bit.
                if (node.GetBool(ResourceLookup.GetString(826568), false)) {
                    mat.Options |= RoadBedGeosynthetics.Option.SimpleKa;
                }
                if (node.GetBool(ResourceLookup.GetString(826594), false)) {
                    mat.Options |= RoadBedGeosynthetics.Option.SimpleKnp;
                }
                mat.SimpleKd = node.GetDouble(ResourceLookup.GetString(826622), 1);
                // GeosyntheticType is parsed from its stored name, with default(GeosyntheticType)
                // as the fallback value.
                mat.GeosyntheticType = ParseEnum(node.GetString(ResourceLookup.GetString(826642), ResourceLookup.GetString(826678)), default(GeosyntheticType));
                if (node.GetBool(ResourceLookup.GetString(826692), false)) {
                    mat.Options |= RoadBedGeosynthetics.Option.SimpleGeosynthetic;
                }
                if (node.GetBool(ResourceLookup.GetString(826734), false)) {
                    mat.Options |= RoadBedGeosynthetics.Option.Ka_stressed;
                }
                if (node.GetBool(ResourceLookup.GetString(826782), false)) {
                    mat.Options |= RoadBedGeosynthetics.Option.SimpleKa;
                }
                if (node.GetBool(ResourceLookup.GetString(826808), false)) {
                    mat.Options |= RoadBedGeosynthetics.Option.SimpleKnp;
                }
                // SimpleKa and SimpleKnp are read here with a default of 1. They can be
                // overwritten below when the matching array child is absent.
                mat.SimpleKa = node.GetDouble(ResourceLookup.GetString(826836), 1);
                mat.SimpleKnp = node.GetDouble(ResourceLookup.GetString(826856), 1);
                // The Ka group must exist, but its array child is optional. Without it, SimpleKa
                // is read again from the material node and copied into every Ka element; for
                // example, a stored 0.9 fills a three-element Ka with 0.9, 0.9, 0.9. With it, the
                // first three elements are read, each defaulting to 1.
                ConfigNode ka = node.FindChild(ResourceLookup.GetString(826878));
                ConfigNode ar = ka.FindChild(ResourceLookup.GetString(826886));
                if (ar == null) {
                    mat.SimpleKa = node.GetDouble(ResourceLookup.GetString(826902), 1);
                    for (int l = 0; l < mat.Ka.Length; ++l) {
                        mat.Ka[l] = mat.SimpleKa;
                    }
                } else {
                    mat.Ka[0] = ar.GetDouble(ResourceLookup.GetString(826910), 1);
                    mat.Ka[1] = ar.GetDouble(ResourceLookup.GetString(826924), 1);
                    mat.Ka[2] = ar.GetDouble(ResourceLookup.GetString(826948), 1);
                }
                // The ar variable is reused for the Knp group, which follows the same rule: when
                // the array child is missing, every Knp element is filled from SimpleKnp.
                ar = node.FindChild(ResourceLookup.GetString(826968));
                ConfigNode kd = ar.FindChild(ResourceLookup.GetString(826978));
                if (kd == null) {
                    mat.SimpleKnp = node.GetDouble(ResourceLookup.GetString(826994), 1);
                    for (int l = 0; l < mat.Knp.Length; ++l) {
                        mat.Knp[l] = mat.SimpleKnp;
                    }
                } else {
                    mat.Knp[0] = kd.GetDouble(ResourceLookup.GetString(827004), 1);
                    mat.Knp[1] = kd.GetDouble(ResourceLookup.GetString(827018), 1);
                    mat.Knp[2] = kd.GetDouble(ResourceLookup.GetString(827042), 1);
                }
                // The filtration class is kept as one string. A value equal to one of the three
                // compared strings sets that bit, and anything else sets none of the three.
                string filtrationAType = node.GetString(ResourceLookup.GetString(827062), ResourceLookup.GetString(827086));
                if (filtrationAType.Equals(ResourceLookup.GetString(827098))) {
                    mat.Options |= RoadBedGeosynthetics.Option.FiltrationA;
                }
                if (filtrationAType.Equals(ResourceLookup.GetString(827112))) {
                    mat.Options |= RoadBedGeosynthetics.Option.FiltrationB;
                }
                if (filtrationAType.Equals(ResourceLookup.GetString(827126))) {
                    mat.Options |= RoadBedGeosynthetics.Option.FiltrationC;
                }
                // FiltrationFactor defaults to 0 when its key is missing.
                mat.FiltrationFactor = node.GetDouble(ResourceLookup.GetString(827140), 0);
            }

            public override void SaveToDocument(ConfigNode node, RoadBedGeosynthetics mat) {
                // Writes the type attribute, then the common fields, then the coefficients and
                // flags directly on the node, as LoadFromDocument expects.
                node.AddAttribute(ResourceLookup.GetString(827176), ResourceLookup.GetString(827196));
                node.AddString(ResourceLookup.GetString(827226), mat.Handle);
                node.AddString(ResourceLookup.GetString(827242), mat.Name);
                node.AddString(ResourceLookup.GetString(827254), mat.Description);
                node.AddString(ResourceLookup.GetString(827280), mat.Path);
                node.AddString(ResourceLookup.GetString(827292), mat.Hatch);
                SaveUserChanges(mat, node);
                node.AddDouble(ResourceLookup.GetString(827306), mat.LargeSandKd);
                node.AddDouble(ResourceLookup.GetString(827332), mat.AverageSandKd);
                node.AddDouble(ResourceLookup.GetString(827362), mat.MinorSandKd);
                node.AddDouble(ResourceLookup.GetString(827388), mat.OtherKd);
                // Each Options bit is written as a computed bool, so every flag key is present on
                // save whether it is set or clear.
                node.AddBool(ResourceLookup.GetString(827406), (mat.Options & RoadBedGeosynthetics.Option.SimpleKd) == RoadBedGeosynthetics.Option.SimpleKd);
                node.AddDouble(ResourceLookup.GetString(827432), mat.SimpleKd);
                node.AddDouble(ResourceLookup.GetString(827452), mat.Er);
                node.AddBool(ResourceLookup.GetString(827460), (mat.Options & RoadBedGeosynthetics.Option.IsOtherGround) == RoadBedGeosynthetics.Option.IsOtherGround);
                // Starts from a default string and overwrites it for A, then B, then C, so the
                // last set bit in that order wins. For example, Options with both A and C store
                // C's string, and with none set the default is stored.
                string filtrationAType = ResourceLookup.GetString(827474);
                if ((mat.Options & RoadBedGeosynthetics.Option.FiltrationA) == RoadBedGeosynthetics.Option.FiltrationA) {
                    filtrationAType = ResourceLookup.GetString(827486);
                }
                if ((mat.Options & RoadBedGeosynthetics.Option.FiltrationB) == RoadBedGeosynthetics.Option.FiltrationB) {
                    filtrationAType = ResourceLookup.GetString(827500);
                }
                if ((mat.Options & RoadBedGeosynthetics.Option.FiltrationC) == RoadBedGeosynthetics.Option.FiltrationC) {
                    filtrationAType = ResourceLookup.GetString(827514);
                }
                node.AddString(ResourceLookup.GetString(827528), filtrationAType);
                // GeosyntheticType is stored by enum name for ParseEnum to read back.
                node.AddString(ResourceLookup.GetString(827552), Enum.GetName(typeof(GeosyntheticType), mat.GeosyntheticType));
                node.AddBool(ResourceLookup.GetString(827588), (mat.Options & RoadBedGeosynthetics.Option.SimpleGeosynthetic) == RoadBedGeosynthetics.Option.SimpleGeosynthetic);
                node.AddBool(ResourceLookup.GetString(827630), (mat.Options & RoadBedGeosynthetics.Option.Ka_stressed) == RoadBedGeosynthetics.Option.Ka_stressed);
                // Ka is always written as a three-value array child, so a reload takes the array
                // branch rather than filling Ka from SimpleKa.
                ConfigNode ka = node.AddChild(ResourceLookup.GetString(827678));
                ConfigNode ar = ka.AddChild(ResourceLookup.GetString(827686));
                ar.AddDouble(ResourceLookup.GetString(827702), mat.Ka[0]);
                ar.AddDouble(ResourceLookup.GetString(827716), mat.Ka[1]);
                ar.AddDouble(ResourceLookup.GetString(827740), mat.Ka[2]);
                node.AddBool(ResourceLookup.GetString(827760), (mat.Options & RoadBedGeosynthetics.Option.SimpleKa) == RoadBedGeosynthetics.Option.SimpleKa);
                node.AddDouble(ResourceLookup.GetString(827786), mat.SimpleKa);
                // Knp is written the same way as Ka, always as a three-value array child, so a
                // reload reads the three stored values directly.
                ar = node.AddChild(ResourceLookup.GetString(827806));
                ConfigNode kd = ar.AddChild(ResourceLookup.GetString(827816));
                kd.AddDouble(ResourceLookup.GetString(827832), mat.Knp[0]);
                kd.AddDouble(ResourceLookup.GetString(827846), mat.Knp[1]);
                kd.AddDouble(ResourceLookup.GetString(827870), mat.Knp[2]);
                node.AddBool(ResourceLookup.GetString(827890), (mat.Options & RoadBedGeosynthetics.Option.SimpleKnp) == RoadBedGeosynthetics.Option.SimpleKnp);
                node.AddDouble(ResourceLookup.GetString(827918), mat.SimpleKnp);
                node.AddDouble(ResourceLookup.GetString(827940), mat.FiltrationFactor);
            }
        }

        /// <summary>
        /// Maps RoadBedNotLinkedGround under its own type value: the same moduli, Phi and Cn groups
        /// as the sand layout, plus an optional Edeform group, GroundType, FractionPercent, Hatch,
        /// Gamma and an over-water flag.
        /// </summary>
        private class NotLinkedGroundSerializer : DocumentMapper<RoadBedNotLinkedGround> {
            public const string NotLinkedGroundTag = "NotLinkedGround";
            public static readonly NotLinkedGroundSerializer NotLinkedGroundInstance = new NotLinkedGroundSerializer();

            /// <summary>
            /// Загрузка объекта из документа
            /// </summary>
            public override void LoadFromDocument(ConfigNode node, RoadBedNotLinkedGround mat) {
                mat.Name = node.GetString(ResourceLookup.GetString(827976), string.Empty);
                mat.Description = node.GetString(ResourceLookup.GetString(827988), string.Empty);
                mat.Path = node.GetString(ResourceLookup.GetString(828014), string.Empty);
                // Options is reset to None before any flag is added, so a load never keeps bits
                // from the new object's starting state.
                mat.Options = RoadBedNotLinkedGround.Option.None;
                LoadUserChanges(mat, node);
                // The moduli, Phi and Cn groups are read exactly as in SandSerializer, and each is
                // used without a null check.
                ConfigNode deforms = node.FindChild(ResourceLookup.GetString(828026));
                mat.Ebend = deforms.GetDouble(ResourceLookup.GetString(828044), 0);
                mat.Edeflect = deforms.GetDouble(ResourceLookup.GetString(828056), 0);
                mat.Edispl = deforms.GetDouble(ResourceLookup.GetString(828074), 0);
                mat.Estatic = deforms.GetDouble(ResourceLookup.GetString(828088), 0);
                deforms = node.FindChild(ResourceLookup.GetString(828104));
                ConfigNode phi = deforms.FindChild(ResourceLookup.GetString(828114));
                mat.Phi[0] = phi.GetDouble(ResourceLookup.GetString(828130), 0);
                mat.Phi[1] = phi.GetDouble(ResourceLookup.GetString(828140), 0);
                mat.Phi[2] = phi.GetDouble(ResourceLookup.GetString(828156), 0);
                mat.Phi[3] = phi.GetDouble(ResourceLookup.GetString(828174), 0);
                mat.Phi[4] = phi.GetDouble(ResourceLookup.GetString(828194), 0);
                phi = deforms.FindChild(ResourceLookup.GetString(828216));
                if (phi.GetBool(ResourceLookup.GetString(828232), false)) {
                    mat.Options |= RoadBedNotLinkedGround.Option.SimplePhi;
                }
                mat.SimplePhi = phi.GetDouble(ResourceLookup.GetString(828266), 0);
                phi = deforms.FindChild(ResourceLookup.GetString(828294));
                if (phi.GetBool(ResourceLookup.GetString(828310), false)) {
                    mat.Options |= RoadBedNotLinkedGround.Option.PhiStaticIsSeriesParameter;
                }
                mat.Phi_static = phi.GetDouble(ResourceLookup.GetString(828344), 0);
                deforms = node.FindChild(ResourceLookup.GetString(828372));
                ConfigNode cn = deforms.FindChild(ResourceLookup.GetString(828380));
                mat.Cn[0] = cn.GetDouble(ResourceLookup.GetString(828396), 0);
                mat.Cn[1] = cn.GetDouble(ResourceLookup.GetString(828406), 0);
                mat.Cn[2] = cn.GetDouble(ResourceLookup.GetString(828422), 0);
                mat.Cn[3] = cn.GetDouble(ResourceLookup.GetString(828440), 0);
                mat.Cn[4] = cn.GetDouble(ResourceLookup.GetString(828460), 0);
                cn = deforms.FindChild(ResourceLookup.GetString(828482));
                if (cn.GetBool(ResourceLookup.GetString(828498), false)) {
                    mat.Options |= RoadBedNotLinkedGround.Option.SimpleCn;
                }
                mat.SimpleCn = cn.GetDouble(ResourceLookup.GetString(828532), 0);
                cn = deforms.FindChild(ResourceLookup.GetString(828560));
                if (cn.GetBool(ResourceLookup.GetString(828576), false)) {
                    mat.Options |= RoadBedNotLinkedGround.Option.CnStaticIsSeriesParameter;
                }
                mat.Cn_static = cn.GetDouble(ResourceLookup.GetString(828610), 0);
                deforms = node.FindChild(ResourceLookup.GetString(828638));
                // Four keys for the four Edeform entries. Save builds the same array in the same
                // order, so index i always pairs with the same key.
                string[] str = new string[] { ResourceLookup.GetString(828654), ResourceLookup.GetString(828670), ResourceLookup.GetString(828688), ResourceLookup.GetString(828704) };
                // Documents without this group get all four Edeform entries and CustomEdeform set
                // to 0, and IsSimpleCustomEdeform stays clear.
                if (deforms == null) {
                    for (int i = 0; i < str.Length; ++i) {
                        mat.Edeform[i] = 0;
                    }
                    mat.CustomEdeform = 0;
                } else {
                    for (int i = 0; i < str.Length; ++i) {
                        mat.Edeform[i] = deforms.GetDouble(str[i], 0);
                    }
                    // Inside the group the custom child is optional too. When it is absent,
                    // CustomEdeform is 0 and no flag is set.
                    ConfigNode custEdef = deforms.FindChild(ResourceLookup.GetString(828718));
                    if (custEdef == null) {
                        mat.CustomEdeform = 0;
                    } else {
                        if (custEdef.GetBool(ResourceLookup.GetString(828748), false)) {
                            mat.Options |= RoadBedNotLinkedGround.Option.IsSimpleCustomEdeform;
                        }
                        mat.CustomEdeform = custEdef.GetDouble(ResourceLookup.GetString(828768), 0);
                    }
                }
                // GroundType is parsed with default(NotLinkedGroundType) as the fallback value,
                // and FractionPercent defaults to 0.
                mat.GroundType = ParseEnum(node.GetString(ResourceLookup.GetString(828782), ResourceLookup.GetString(828806)), default(NotLinkedGroundType));
                mat.FractionPercent = node.GetDouble(ResourceLookup.GetString(828828), 0);
                mat.Hatch = node.GetString(ResourceLookup.GetString(828862), ((false /* 004's NotLinkedGroundType has no peat */) ? (ResourceLookup.GetString(828888)) : (ResourceLookup.GetString(828876))));
                mat.Gamma = node.GetDouble(ResourceLookup.GetString(828902), 0);
                // The over-water bit comes from a bool on the material node, not from a child
                // group.
                if (node.GetBool(ResourceLookup.GetString(828916), false)) {
                    mat.Options |= RoadBedNotLinkedGround.Option.IsOverWater;
                }
            }

            /// <summary>
            /// Запись объекта в документ
            /// </summary>
            public override void SaveToDocument(ConfigNode node, RoadBedNotLinkedGround mat) {
                // Writes the type attribute and the common fields, then the same moduli, Phi and
                // Cn groups that LoadFromDocument reads.
                node.AddAttribute(ResourceLookup.GetString(828958), ResourceLookup.GetString(828978));
                node.AddString(ResourceLookup.GetString(829012), mat.Handle);
                node.AddString(ResourceLookup.GetString(829028), mat.Name);
                node.AddString(ResourceLookup.GetString(829040), mat.Description);
                node.AddString(ResourceLookup.GetString(829066), mat.Path);
                node.AddString(ResourceLookup.GetString(829078), mat.Hatch);
                SaveUserChanges(mat, node);
                ConfigNode deforms = node.AddChild(ResourceLookup.GetString(829092));
                deforms.AddDouble(ResourceLookup.GetString(829110), mat.Ebend);
                deforms.AddDouble(ResourceLookup.GetString(829122), mat.Edeflect);
                deforms.AddDouble(ResourceLookup.GetString(829140), mat.Edispl);
                deforms.AddDouble(ResourceLookup.GetString(829154), mat.Estatic);
                deforms = node.AddChild(ResourceLookup.GetString(829170));
                ConfigNode phi = deforms.AddChild(ResourceLookup.GetString(829180));
                phi.AddDouble(ResourceLookup.GetString(829196), mat.Phi[0]);
                phi.AddDouble(ResourceLookup.GetString(829206), mat.Phi[1]);
                phi.AddDouble(ResourceLookup.GetString(829222), mat.Phi[2]);
                phi.AddDouble(ResourceLookup.GetString(829240), mat.Phi[3]);
                phi.AddDouble(ResourceLookup.GetString(829260), mat.Phi[4]);
                // Phi's simple and static children are written with their flags in both states, so
                // the reload finds every key.
                phi = deforms.AddChild(ResourceLookup.GetString(829282));
                phi.AddBool(ResourceLookup.GetString(829298), (mat.Options & RoadBedNotLinkedGround.Option.SimplePhi) == RoadBedNotLinkedGround.Option.SimplePhi);
                phi.AddDouble(ResourceLookup.GetString(829332), mat.SimplePhi);
                phi = deforms.AddChild(ResourceLookup.GetString(829360));
                if ((mat.Options & RoadBedNotLinkedGround.Option.PhiStaticIsSeriesParameter) == RoadBedNotLinkedGround.Option.PhiStaticIsSeriesParameter) {
                    phi.AddBool(ResourceLookup.GetString(829376), true);
                } else {
                    phi.AddBool(ResourceLookup.GetString(829410), false);
                }
                phi.AddDouble(ResourceLookup.GetString(829444), mat.Phi_static);
                deforms = node.AddChild(ResourceLookup.GetString(829472));
                ConfigNode cn = deforms.AddChild(ResourceLookup.GetString(829480));
                cn.AddDouble(ResourceLookup.GetString(829496), mat.Cn[0]);
                cn.AddDouble(ResourceLookup.GetString(829506), mat.Cn[1]);
                cn.AddDouble(ResourceLookup.GetString(829522), mat.Cn[2]);
                cn.AddDouble(ResourceLookup.GetString(829540), mat.Cn[3]);
                cn.AddDouble(ResourceLookup.GetString(829560), mat.Cn[4]);
                cn = deforms.AddChild(ResourceLookup.GetString(829582));
                cn.AddBool(ResourceLookup.GetString(829598), (mat.Options & RoadBedNotLinkedGround.Option.SimpleCn) == RoadBedNotLinkedGround.Option.SimpleCn);
                cn.AddDouble(ResourceLookup.GetString(829632), mat.SimpleCn);
                // The Cn static flag is written as true or false in both branches.
                cn = deforms.AddChild(ResourceLookup.GetString(829660));
                if ((mat.Options & RoadBedNotLinkedGround.Option.CnStaticIsSeriesParameter) == RoadBedNotLinkedGround.Option.CnStaticIsSeriesParameter) {
                    cn.AddBool(ResourceLookup.GetString(829676), true);
                } else {
                    cn.AddBool(ResourceLookup.GetString(829710), false);
                }
                cn.AddDouble(ResourceLookup.GetString(829744), mat.Cn_static);
                deforms = node.AddChild(ResourceLookup.GetString(829772));
                // Edeform is written under the same four keys, and the custom child is always
                // added. A reload therefore always takes the group-present branches.
                string[] str = new string[] { ResourceLookup.GetString(829788), ResourceLookup.GetString(829804), ResourceLookup.GetString(829822), ResourceLookup.GetString(829838) };
                for (int i = 0; i < str.Length; ++i) {
                    deforms.AddDouble(str[i], mat.Edeform[i]);
                }
                ConfigNode custEdef = deforms.AddChild(ResourceLookup.GetString(829852));
                custEdef.AddBool(ResourceLookup.GetString(829882), (mat.Options & RoadBedNotLinkedGround.Option.IsSimpleCustomEdeform) == RoadBedNotLinkedGround.Option.IsSimpleCustomEdeform);
                custEdef.AddDouble(ResourceLookup.GetString(829902), mat.CustomEdeform);
                node.AddString(ResourceLookup.GetString(829916), Enum.GetName(typeof(NotLinkedGroundType), mat.GroundType));
                node.AddDouble(ResourceLookup.GetString(829940), mat.FractionPercent);
                node.AddDouble(ResourceLookup.GetString(829974), mat.Gamma);
                // The over-water bit is saved as a bool on the material node, where
                // LoadFromDocument reads it.
                node.AddBool(ResourceLookup.GetString(829988), (mat.Options & RoadBedNotLinkedGround.Option.IsOverWater) == RoadBedNotLinkedGround.Option.IsOverWater);
            }
        }

        /// <summary>
        /// Maps RoadBedLinkedGround: a three-level Edeform table, a ten-value Ebend group, three
        /// custom-modulus groups, Phi and Cn tables with one row per RoadBedLinkedGround.Westimated
        /// entry, a Wtab table, stabilised and fortified values, and an optional custom Edeform.
        /// </summary>
        private class LinkedGroundSerializer : DocumentMapper<RoadBedLinkedGround> {
            public const string LinkedGroundTag = "LinkedGround";
            public static readonly LinkedGroundSerializer LinkedGroundInstance = new LinkedGroundSerializer();

            /// <summary>
            /// Загрузка объекта из документа
            /// </summary>
            public override void LoadFromDocument(ConfigNode node, RoadBedLinkedGround mat) {
                mat.Name = node.GetString(ResourceLookup.GetString(830030), string.Empty);
                mat.Description = node.GetString(ResourceLookup.GetString(830042), string.Empty);
                mat.Path = node.GetString(ResourceLookup.GetString(830068), string.Empty);
                mat.Hatch = node.GetString(ResourceLookup.GetString(830080), ResourceLookup.GetString(830094));
                LoadUserChanges(mat, node);
                // Options is reset to None, so only bits stored in the document are set after the
                // load.
                mat.Options = RoadBedLinkedGround.Option.None;
                ConfigNode deforms = node.FindChild(ResourceLookup.GetString(830108));
                // Edeform is indexed [section, sub-row, value]. There are four sections keyed by
                // these strings, three sub-rows named by formatting j + 1 (so 1 to 3), and four
                // values split across two nested children.
                string[] str = new string[] { ResourceLookup.GetString(830124), ResourceLookup.GetString(830140), ResourceLookup.GetString(830158), ResourceLookup.GetString(830174) };
                // Without the group every Edeform cell is zeroed: 4 sections × 3 sub-rows × 4
                // values = 48 cells.
                if (deforms == null) {
                    for (int i = 0; i < str.Length; ++i) {
                        for (int j = 0; j < 3; ++j) {
                            mat.Edeform[i, j, 0] = 0;
                            mat.Edeform[i, j, 1] = 0;
                            mat.Edeform[i, j, 2] = 0;
                            mat.Edeform[i, j, 3] = 0;
                        }
                    }
                } else {
                    for (int i = 0; i < str.Length; ++i) {
                        // When the group exists, every section, sub-row and nested child must
                        // exist too, because none of these lookups is null-checked.
                        ConfigNode deform = deforms.FindChild(str[i]);
                        for (int j = 0; j < 3; ++j) {
                            ConfigNode deformA = deform.FindChild(string.Format(ResourceLookup.GetString(830188), j + 1));
                            ConfigNode data = deformA.FindChild(ResourceLookup.GetString(830206));
                            mat.Edeform[i, j, 0] = data.GetDouble(ResourceLookup.GetString(830218), 0);
                            mat.Edeform[i, j, 1] = data.GetDouble(ResourceLookup.GetString(830228), 0);
                            // The deformA variable is reassigned to its own nested child, which
                            // holds values 2 and 3, while data holds values 0 and 1.
                            deformA = deformA.FindChild(ResourceLookup.GetString(830238));
                            mat.Edeform[i, j, 2] = deformA.GetDouble(ResourceLookup.GetString(830252), 0);
                            mat.Edeform[i, j, 3] = deformA.GetDouble(ResourceLookup.GetString(830262), 0);
                        }
                    }
                }

                // Ten Ebend values come from a nested child, and the IsASimpleEbend flag and
                // SimpleEbend sit on the group itself.
                deforms = node.FindChild(ResourceLookup.GetString(830272));
                ConfigNode ms = deforms.FindChild(ResourceLookup.GetString(830284));
                mat.Ebend[0] = ms.GetDouble(ResourceLookup.GetString(830302), 0);
                mat.Ebend[1] = ms.GetDouble(ResourceLookup.GetString(830312), 0);
                mat.Ebend[2] = ms.GetDouble(ResourceLookup.GetString(830322), 0);
                mat.Ebend[3] = ms.GetDouble(ResourceLookup.GetString(830332), 0);
                mat.Ebend[4] = ms.GetDouble(ResourceLookup.GetString(830342), 0);
                mat.Ebend[5] = ms.GetDouble(ResourceLookup.GetString(830352), 0);
                mat.Ebend[6] = ms.GetDouble(ResourceLookup.GetString(830362), 0);
                mat.Ebend[7] = ms.GetDouble(ResourceLookup.GetString(830372), 0);
                mat.Ebend[8] = ms.GetDouble(ResourceLookup.GetString(830382), 0);
                mat.Ebend[9] = ms.GetDouble(ResourceLookup.GetString(830392), 0);
                if (deforms.GetBool(ResourceLookup.GetString(830402), false)) {
                    mat.Options |= RoadBedLinkedGround.Option.IsASimpleEbend;
                }
                mat.SimpleEbend = deforms.GetDouble(ResourceLookup.GetString(830436), 0);
                deforms = node.FindChild(ResourceLookup.GetString(830464));
                // These three flags default to true, unlike the other flags here. A group that
                // lacks its flag key therefore turns on the simple mode for ESpl, EStew and EStat,
                // although the groups themselves must exist.
                if (deforms.GetBool(ResourceLookup.GetString(830478), true)) {
                    mat.Options |= RoadBedLinkedGround.Option.IsASimpleESpl;
                }
                mat.CustomEdispl = deforms.GetDouble(ResourceLookup.GetString(830512), 0);
                deforms = node.FindChild(ResourceLookup.GetString(830540));
                if (deforms.GetBool(ResourceLookup.GetString(830558), true)) {
                    mat.Options |= RoadBedLinkedGround.Option.IsASimpleEStew;
                }
                mat.CustomEdeflect = deforms.GetDouble(ResourceLookup.GetString(830592), 0);
                deforms = node.FindChild(ResourceLookup.GetString(830620));
                if (deforms.GetBool(ResourceLookup.GetString(830636), true)) {
                    mat.Options |= RoadBedLinkedGround.Option.IsASimpleEStat;
                }
                mat.CustomEstatic = deforms.GetDouble(ResourceLookup.GetString(830670), 0);
                deforms = node.FindChild(ResourceLookup.GetString(830698));
                // Reads one Phi row per Westimated entry. Row children are named by formatting the
                // zero-based index j, unlike the one-based Edeform sub-rows, and each row holds
                // five values.
                for (int j = 0; j < RoadBedLinkedGround.Westimated.Length; ++j) {
                    ConfigNode phi = deforms.FindChild(string.Format(ResourceLookup.GetString(830708), j));
                    mat.Phi[j, 0] = phi.GetDouble(ResourceLookup.GetString(830720), 0);
                    mat.Phi[j, 1] = phi.GetDouble(ResourceLookup.GetString(830730), 0);
                    mat.Phi[j, 2] = phi.GetDouble(ResourceLookup.GetString(830746), 0);
                    mat.Phi[j, 3] = phi.GetDouble(ResourceLookup.GetString(830764), 0);
                    mat.Phi[j, 4] = phi.GetDouble(ResourceLookup.GetString(830784), 0);
                }
                // After the rows come a simple-value child and a static-value child, each with its
                // own flag.
                ConfigNode phis = deforms.FindChild(ResourceLookup.GetString(830806));
                if (phis.GetBool(ResourceLookup.GetString(830822), false)) {
                    mat.Options |= RoadBedLinkedGround.Option.SimplePhi;
                }
                mat.SimplePhi = phis.GetDouble(ResourceLookup.GetString(830854), 0);
                phis = deforms.FindChild(ResourceLookup.GetString(830880));
                if (phis.GetBool(ResourceLookup.GetString(830896), false)) {
                    mat.Options |= RoadBedLinkedGround.Option.PhiStaticIsSeriesParameter;
                }
                mat.Phi_static = phis.GetDouble(ResourceLookup.GetString(830930), 0);
                deforms = node.FindChild(ResourceLookup.GetString(830958));
                // Cn rows follow the Phi layout exactly: one zero-based row per Westimated entry
                // with five values, then a simple child and a static child.
                for (int j = 0; j < RoadBedLinkedGround.Westimated.Length; ++j) {
                    ConfigNode cn = deforms.FindChild(string.Format(ResourceLookup.GetString(830966), j));
                    mat.Cn[j, 0] = cn.GetDouble(ResourceLookup.GetString(830978), 0);
                    mat.Cn[j, 1] = cn.GetDouble(ResourceLookup.GetString(830988), 0);
                    mat.Cn[j, 2] = cn.GetDouble(ResourceLookup.GetString(831004), 0);
                    mat.Cn[j, 3] = cn.GetDouble(ResourceLookup.GetString(831022), 0);
                    mat.Cn[j, 4] = cn.GetDouble(ResourceLookup.GetString(831042), 0);
                }
                ConfigNode cns = deforms.FindChild(ResourceLookup.GetString(831064));
                if (cns.GetBool(ResourceLookup.GetString(831080), false)) {
                    mat.Options |= RoadBedLinkedGround.Option.SimpleCn;
                }
                mat.SimpleCn = cns.GetDouble(ResourceLookup.GetString(831112), 0);
                cns = deforms.FindChild(ResourceLookup.GetString(831138));
                if (cns.GetBool(ResourceLookup.GetString(831154), false)) {
                    mat.Options |= RoadBedLinkedGround.Option.CnStaticIsSeriesParameter;
                }
                mat.Cn_static = cns.GetDouble(ResourceLookup.GetString(831188), 0);
                deforms = node.FindChild(ResourceLookup.GetString(831216));
                // Wtab is a fixed table of three rows with fourteen values each, and its rows use
                // zero-based names.
                for (int j = 0; j < 3; ++j) {
                    ConfigNode wtab = deforms.FindChild(string.Format(ResourceLookup.GetString(831228), j));
                    mat.Wtab[j, 0] = wtab.GetDouble(ResourceLookup.GetString(831256), 0);
                    mat.Wtab[j, 1] = wtab.GetDouble(ResourceLookup.GetString(831266), 0);
                    mat.Wtab[j, 2] = wtab.GetDouble(ResourceLookup.GetString(831276), 0);
                    mat.Wtab[j, 3] = wtab.GetDouble(ResourceLookup.GetString(831286), 0);
                    mat.Wtab[j, 4] = wtab.GetDouble(ResourceLookup.GetString(831298), 0);
                    mat.Wtab[j, 5] = wtab.GetDouble(ResourceLookup.GetString(831310), 0);
                    mat.Wtab[j, 6] = wtab.GetDouble(ResourceLookup.GetString(831322), 0);
                    mat.Wtab[j, 7] = wtab.GetDouble(ResourceLookup.GetString(831334), 0);
                    mat.Wtab[j, 8] = wtab.GetDouble(ResourceLookup.GetString(831346), 0);
                    mat.Wtab[j, 9] = wtab.GetDouble(ResourceLookup.GetString(831358), 0);
                    mat.Wtab[j, 10] = wtab.GetDouble(ResourceLookup.GetString(831372), 0);
                    mat.Wtab[j, 11] = wtab.GetDouble(ResourceLookup.GetString(831386), 0);
                    mat.Wtab[j, 12] = wtab.GetDouble(ResourceLookup.GetString(831400), 0);
                    mat.Wtab[j, 13] = wtab.GetDouble(ResourceLookup.GetString(831408), 0);
                }
                ConfigNode wtabs = deforms.FindChild(ResourceLookup.GetString(831414));
                if (wtabs.GetBool(ResourceLookup.GetString(831430), false)) {
                    mat.Options |= RoadBedLinkedGround.Option.SimpleWtab;
                }
                mat.SimpleWtab = wtabs.GetDouble(ResourceLookup.GetString(831462), 0);
                // GroundType is parsed with LinkedGroundType.sand as the fallback value.
                mat.GroundType = ParseEnum(node.GetString(ResourceLookup.GetString(831488), ResourceLookup.GetString(831512)), LinkedGroundType.sand);
                mat.Gamma = node.GetDouble(ResourceLookup.GetString(831524), 0);
                // The over-water bits are read from the Wtab summary child. IsEffectiveOverWater
                // is only checked when IsOverWater is true, so a stored true for the effective key
                // alone is ignored.
                if (wtabs.GetBool(ResourceLookup.GetString(831538), false)) {
                    mat.Options |= RoadBedLinkedGround.Option.IsOverWater;
                    if (wtabs.GetBool(ResourceLookup.GetString(831562), false)) {
                        mat.Options |= RoadBedLinkedGround.Option.IsEffectiveOverWater;
                    }
                }
                // The stabilised-ground bit is independent of the water bits and is also read from
                // the Wtab summary child.
                if (wtabs.GetBool(ResourceLookup.GetString(831594), false)) {
                    mat.Options |= RoadBedLinkedGround.Option.IsOverStabilizedGround;
                }
                // Stabilised and fortified values sit on the material node. The numbers default to
                // 0 and FortifiedReason defaults to empty.
                mat.StabilizedCn = node.GetDouble(ResourceLookup.GetString(831616), 0);
                mat.StabilizedPhi = node.GetDouble(ResourceLookup.GetString(831644), 0);
                mat.StabilizedE = node.GetDouble(ResourceLookup.GetString(831674), 0);
                mat.StabilizedPhiSt = node.GetDouble(ResourceLookup.GetString(831700), 0);
                mat.StabilizedCnSt = node.GetDouble(ResourceLookup.GetString(831734), 0);
                mat.FortifiedE = node.GetDouble(ResourceLookup.GetString(831766), 0);
                mat.FortifiedH = node.GetDouble(ResourceLookup.GetString(831790), 0);
                mat.FortifiedReason = node.GetString(ResourceLookup.GetString(831814), string.Empty);
                // The custom Edeform child is optional. When it is absent, CustomEdeform is 0 and
                // IsSimpleCustomEdeform stays clear.
                ConfigNode customEdeform = node.FindChild(ResourceLookup.GetString(831848));
                if (customEdeform == null) {
                    mat.CustomEdeform = 0;
                } else {
                    if (customEdeform.GetBool(ResourceLookup.GetString(831878), false)) {
                        mat.Options |= RoadBedLinkedGround.Option.IsSimpleCustomEdeform;
                    }
                    mat.CustomEdeform = customEdeform.GetDouble(ResourceLookup.GetString(831898), 0);
                }
            }

            /// <summary>
            /// Запись объекта в документ
            /// </summary>
            public override void SaveToDocument(ConfigNode node, RoadBedLinkedGround mat) {
                // Writes the type attribute and the common fields before the groups.
                node.AddAttribute(ResourceLookup.GetString(831912), ResourceLookup.GetString(831932));
                node.AddString(ResourceLookup.GetString(831960), mat.Handle);
                node.AddString(ResourceLookup.GetString(831976), mat.Name);
                node.AddString(ResourceLookup.GetString(831988), mat.Description);
                node.AddString(ResourceLookup.GetString(832014), mat.Path);
                node.AddString(ResourceLookup.GetString(832026), mat.Hatch);
                SaveUserChanges(mat, node);
                ConfigNode deforms = node.AddChild(ResourceLookup.GetString(832040));
                // Builds the section, one-based sub-row and nested-child layout that
                // LoadFromDocument walks, writing all 48 Edeform values.
                string[] str = new string[] { ResourceLookup.GetString(832056), ResourceLookup.GetString(832072), ResourceLookup.GetString(832090), ResourceLookup.GetString(832106) };
                for (int i = 0; i < str.Length; ++i) {
                    ConfigNode deform = deforms.AddChild(str[i]);
                    for (int j = 0; j < 3; ++j) {
                        ConfigNode deformA = deform.AddChild(string.Format(ResourceLookup.GetString(832120), j + 1));
                        ConfigNode data = deformA.AddChild(ResourceLookup.GetString(832138));
                        data.AddDouble(ResourceLookup.GetString(832150), mat.Edeform[i, j, 0]);
                        data.AddDouble(ResourceLookup.GetString(832160), mat.Edeform[i, j, 1]);
                        deformA = deformA.AddChild(ResourceLookup.GetString(832170));
                        deformA.AddDouble(ResourceLookup.GetString(832184), mat.Edeform[i, j, 2]);
                        deformA.AddDouble(ResourceLookup.GetString(832194), mat.Edeform[i, j, 3]);
                    }
                }
                // Writes the ten Ebend values into a nested child, with the flag and SimpleEbend
                // on the group.
                ConfigNode ms = node.AddChild(ResourceLookup.GetString(832204));
                ConfigNode heff = ms.AddChild(ResourceLookup.GetString(832216));
                heff.AddDouble(ResourceLookup.GetString(832234), mat.Ebend[0]);
                heff.AddDouble(ResourceLookup.GetString(832244), mat.Ebend[1]);
                heff.AddDouble(ResourceLookup.GetString(832254), mat.Ebend[2]);
                heff.AddDouble(ResourceLookup.GetString(832264), mat.Ebend[3]);
                heff.AddDouble(ResourceLookup.GetString(832274), mat.Ebend[4]);
                heff.AddDouble(ResourceLookup.GetString(832284), mat.Ebend[5]);
                heff.AddDouble(ResourceLookup.GetString(832294), mat.Ebend[6]);
                heff.AddDouble(ResourceLookup.GetString(832304), mat.Ebend[7]);
                heff.AddDouble(ResourceLookup.GetString(832314), mat.Ebend[8]);
                heff.AddDouble(ResourceLookup.GetString(832324), mat.Ebend[9]);
                if ((mat.Options & RoadBedLinkedGround.Option.IsASimpleEbend) == RoadBedLinkedGround.Option.IsASimpleEbend) {
                    ms.AddBool(ResourceLookup.GetString(832334), true);
                } else {
                    ms.AddBool(ResourceLookup.GetString(832368), false);
                }
                ms.AddDouble(ResourceLookup.GetString(832402), mat.SimpleEbend);
                // The ESpl, EStew and EStat groups always get an explicit flag, so their true
                // defaults on load only apply to documents that lack the key.
                ms = node.AddChild(ResourceLookup.GetString(832430));
                if ((mat.Options & RoadBedLinkedGround.Option.IsASimpleESpl) == RoadBedLinkedGround.Option.IsASimpleESpl) {
                    ms.AddBool(ResourceLookup.GetString(832444), true);
                } else {
                    ms.AddBool(ResourceLookup.GetString(832478), false);
                }
                ms.AddDouble(ResourceLookup.GetString(832512), mat.CustomEdispl);
                ms = node.AddChild(ResourceLookup.GetString(832540));
                if ((mat.Options & RoadBedLinkedGround.Option.IsASimpleEStew) == RoadBedLinkedGround.Option.IsASimpleEStew) {
                    ms.AddBool(ResourceLookup.GetString(832558), true);
                } else {
                    ms.AddBool(ResourceLookup.GetString(832592), false);
                }
                ms.AddDouble(ResourceLookup.GetString(832626), mat.CustomEdeflect);
                ms = node.AddChild(ResourceLookup.GetString(832654));
                if ((mat.Options & RoadBedLinkedGround.Option.IsASimpleEStat) == RoadBedLinkedGround.Option.IsASimpleEStat) {
                    ms.AddBool(ResourceLookup.GetString(832670), true);
                } else {
                    ms.AddBool(ResourceLookup.GetString(832704), false);
                }
                ms.AddDouble(ResourceLookup.GetString(832738), mat.CustomEstatic);
                ms = node.AddChild(ResourceLookup.GetString(832766));
                // Each Phi row also carries an attribute with its Westimated value.
                // LoadFromDocument finds rows by their index name only and does not read this
                // attribute.
                for (int j = 0; j < RoadBedLinkedGround.Westimated.Length; ++j) {
                    ConfigNode phi = ms.AddChild(string.Format(ResourceLookup.GetString(832776), j));
                    // Convert.ToString formats the number with the current culture.
                    phi.AddAttribute(ResourceLookup.GetString(832788), Convert.ToString(RoadBedLinkedGround.Westimated[j]));
                    phi.AddDouble(ResourceLookup.GetString(832802), mat.Phi[j, 0]);
                    phi.AddDouble(ResourceLookup.GetString(832812), mat.Phi[j, 1]);
                    phi.AddDouble(ResourceLookup.GetString(832828), mat.Phi[j, 2]);
                    phi.AddDouble(ResourceLookup.GetString(832846), mat.Phi[j, 3]);
                    phi.AddDouble(ResourceLookup.GetString(832866), mat.Phi[j, 4]);
                }
                ConfigNode phis = ms.AddChild(ResourceLookup.GetString(832888));
                phis.AddBool(ResourceLookup.GetString(832904), (mat.Options & RoadBedLinkedGround.Option.SimplePhi) == RoadBedLinkedGround.Option.SimplePhi);
                phis.AddDouble(ResourceLookup.GetString(832936), mat.SimplePhi);
                phis = ms.AddChild(ResourceLookup.GetString(832962));
                if ((mat.Options & RoadBedLinkedGround.Option.PhiStaticIsSeriesParameter) == RoadBedLinkedGround.Option.PhiStaticIsSeriesParameter) {
                    phis.AddBool(ResourceLookup.GetString(832978), true);
                } else {
                    phis.AddBool(ResourceLookup.GetString(833012), false);
                }
                phis.AddDouble(ResourceLookup.GetString(833046), mat.Phi_static);
                ms = node.AddChild(ResourceLookup.GetString(833074));
                // Cn rows are written with the same index naming and attribute as the Phi rows.
                for (int j = 0; j < RoadBedLinkedGround.Westimated.Length; ++j) {
                    ConfigNode cn = ms.AddChild(string.Format(ResourceLookup.GetString(833082), j));
                    cn.AddAttribute(ResourceLookup.GetString(833094), Convert.ToString(RoadBedLinkedGround.Westimated[j]));
                    cn.AddDouble(ResourceLookup.GetString(833108), mat.Cn[j, 0]);
                    cn.AddDouble(ResourceLookup.GetString(833118), mat.Cn[j, 1]);
                    cn.AddDouble(ResourceLookup.GetString(833134), mat.Cn[j, 2]);
                    cn.AddDouble(ResourceLookup.GetString(833152), mat.Cn[j, 3]);
                    cn.AddDouble(ResourceLookup.GetString(833172), mat.Cn[j, 4]);
                }
                ConfigNode cns = ms.AddChild(ResourceLookup.GetString(833194));
                cns.AddBool(ResourceLookup.GetString(833210), (mat.Options & RoadBedLinkedGround.Option.SimpleCn) == RoadBedLinkedGround.Option.SimpleCn);
                cns.AddDouble(ResourceLookup.GetString(833242), mat.SimpleCn);
                cns = ms.AddChild(ResourceLookup.GetString(833268));
                if ((mat.Options & RoadBedLinkedGround.Option.CnStaticIsSeriesParameter) == RoadBedLinkedGround.Option.CnStaticIsSeriesParameter) {
                    cns.AddBool(ResourceLookup.GetString(833284), true);
                } else {
                    cns.AddBool(ResourceLookup.GetString(833318), false);
                }
                cns.AddDouble(ResourceLookup.GetString(833352), mat.Cn_static);
                ms = node.AddChild(ResourceLookup.GetString(833380));
                // The three Wtab rows are written with zero-based names and fourteen values each,
                // matching the read loop.
                for (int j = 0; j < 3; ++j) {
                    ConfigNode wtab = ms.AddChild(string.Format(ResourceLookup.GetString(833392), j));
                    wtab.AddDouble(ResourceLookup.GetString(833420), mat.Wtab[j, 0]);
                    wtab.AddDouble(ResourceLookup.GetString(833430), mat.Wtab[j, 1]);
                    wtab.AddDouble(ResourceLookup.GetString(833440), mat.Wtab[j, 2]);
                    wtab.AddDouble(ResourceLookup.GetString(833450), mat.Wtab[j, 3]);
                    wtab.AddDouble(ResourceLookup.GetString(833462), mat.Wtab[j, 4]);
                    wtab.AddDouble(ResourceLookup.GetString(833474), mat.Wtab[j, 5]);
                    wtab.AddDouble(ResourceLookup.GetString(833486), mat.Wtab[j, 6]);
                    wtab.AddDouble(ResourceLookup.GetString(833498), mat.Wtab[j, 7]);
                    wtab.AddDouble(ResourceLookup.GetString(833510), mat.Wtab[j, 8]);
                    wtab.AddDouble(ResourceLookup.GetString(833522), mat.Wtab[j, 9]);
                    wtab.AddDouble(ResourceLookup.GetString(833536), mat.Wtab[j, 10]);
                    wtab.AddDouble(ResourceLookup.GetString(833550), mat.Wtab[j, 11]);
                    wtab.AddDouble(ResourceLookup.GetString(833564), mat.Wtab[j, 12]);
                    wtab.AddDouble(ResourceLookup.GetString(833572), mat.Wtab[j, 13]);
                }
                ConfigNode wtabs = ms.AddChild(ResourceLookup.GetString(833578));
                wtabs.AddBool(ResourceLookup.GetString(833594), (mat.Options & RoadBedLinkedGround.Option.SimpleWtab) == RoadBedLinkedGround.Option.SimpleWtab);
                wtabs.AddDouble(ResourceLookup.GetString(833626), mat.SimpleWtab);
                node.AddString(ResourceLookup.GetString(833652), Enum.GetName(typeof(LinkedGroundType), mat.GroundType));
                node.AddDouble(ResourceLookup.GetString(833676), mat.Gamma);
                // When over water, the effective key is written only if its bit is set; a missing
                // key loads as false, so both states round-trip. When not over water, both keys
                // are written as false.
                if ((mat.Options & RoadBedLinkedGround.Option.IsOverWater) == RoadBedLinkedGround.Option.IsOverWater) {
                    wtabs.AddBool(ResourceLookup.GetString(833690), true);
                    if ((mat.Options & RoadBedLinkedGround.Option.IsEffectiveOverWater) == RoadBedLinkedGround.Option.IsEffectiveOverWater) {
                        wtabs.AddBool(ResourceLookup.GetString(833714), true);
                    }
                } else {
                    wtabs.AddBool(ResourceLookup.GetString(833746), false);
                    wtabs.AddBool(ResourceLookup.GetString(833770), false);
                }

                // The stabilised-ground flag is written in both states on the Wtab summary child.
                if ((mat.Options & RoadBedLinkedGround.Option.IsOverStabilizedGround) == RoadBedLinkedGround.Option.IsOverStabilizedGround) {
                    wtabs.AddBool(ResourceLookup.GetString(833802), true);
                } else {
                    wtabs.AddBool(ResourceLookup.GetString(833824), false);
                }

                // The stabilised and fortified values go on the material node, where
                // LoadFromDocument reads them.
                node.AddDouble(ResourceLookup.GetString(833846), mat.StabilizedCn);
                node.AddDouble(ResourceLookup.GetString(833874), mat.StabilizedPhi);
                node.AddDouble(ResourceLookup.GetString(833904), mat.StabilizedE);
                node.AddDouble(ResourceLookup.GetString(833930), mat.StabilizedPhiSt);
                node.AddDouble(ResourceLookup.GetString(833964), mat.StabilizedCnSt);
                node.AddDouble(ResourceLookup.GetString(833996), mat.FortifiedE);
                node.AddDouble(ResourceLookup.GetString(834020), mat.FortifiedH);
                node.AddString(ResourceLookup.GetString(834044), mat.FortifiedReason);
                // The custom child is always written, so a reload takes its present branch.
                ConfigNode customEdeform = node.AddChild(ResourceLookup.GetString(834078));
                customEdeform.AddBool(ResourceLookup.GetString(834108), (mat.Options & RoadBedLinkedGround.Option.IsSimpleCustomEdeform) == RoadBedLinkedGround.Option.IsSimpleCustomEdeform);
                customEdeform.AddDouble(ResourceLookup.GetString(834128), mat.CustomEdeform);
            }
        }

        /// <summary>
        /// Maps RoadbedReinforcedConcrete: the concrete layout of an Ebend/Edispl group plus Btb,
        /// extended with armature values, an armature type name and Gamma.
        /// </summary>
        private class ReinforcedConcreteSerializer : DocumentMapper<RoadbedReinforcedConcrete> {
            public const string ReinforcedConcreteTag = "ReinforcedConcrete";
            public static readonly ReinforcedConcreteSerializer ReinforcedConcreteInstance = new ReinforcedConcreteSerializer();

            /// <summary>
            /// Загрузка объекта из документа
            /// </summary>
            public override void LoadFromDocument(ConfigNode node, RoadbedReinforcedConcrete mat) {
                mat.Name = node.GetString(ResourceLookup.GetString(834142), string.Empty);
                mat.Description = node.GetString(ResourceLookup.GetString(834154), string.Empty);
                mat.Path = node.GetString(ResourceLookup.GetString(834180), string.Empty);
                mat.Hatch = node.GetString(ResourceLookup.GetString(834192), ResourceLookup.GetString(834206));
                LoadUserChanges(mat, node);
                // The group child must be present. Every numeric value here defaults to 0 when its
                // key is missing.
                ConfigNode others = node.FindChild(ResourceLookup.GetString(834218));
                mat.Ebend = others.GetDouble(ResourceLookup.GetString(834236), 0);
                mat.Edispl = others.GetDouble(ResourceLookup.GetString(834248), 0);
                mat.Btb = node.GetDouble(ResourceLookup.GetString(834262), 0);
                mat.ArmatureDiameter = node.GetDouble(ResourceLookup.GetString(834272), 0);
                mat.ArmatureE = node.GetDouble(ResourceLookup.GetString(834308), 0);
                mat.ArmatureRs = node.GetDouble(ResourceLookup.GetString(834330), 0);
                mat.ArmatureProtect = node.GetDouble(ResourceLookup.GetString(834354), 0);
                mat.ArmatureMu = node.GetDouble(ResourceLookup.GetString(834388), 0);
                // ArmatureType is parsed with RoadBedReinforcedConcreteArmatureType.rd as the
                // fallback value.
                mat.ArmatureType = ParseEnum(node.GetString(ResourceLookup.GetString(834412), ResourceLookup.GetString(834440)), RoadBedReinforcedConcreteArmatureType.rd);
                mat.Gamma = node.GetDouble(ResourceLookup.GetString(834460), 0);
            }

            /// <summary>
            /// Запись объекта в документ
            /// </summary>
            public override void SaveToDocument(ConfigNode node, RoadbedReinforcedConcrete mat) {
                // Writes the type attribute first, then the common fields, the Ebend and Edispl
                // group, and the armature values on the material node.
                node.AddAttribute(ResourceLookup.GetString(834474), ResourceLookup.GetString(834494));
                node.AddString(ResourceLookup.GetString(834534), mat.Handle);
                node.AddString(ResourceLookup.GetString(834550), mat.Name);
                node.AddString(ResourceLookup.GetString(834562), mat.Description);
                node.AddString(ResourceLookup.GetString(834588), mat.Path);
                node.AddString(ResourceLookup.GetString(834600), mat.Hatch);
                SaveUserChanges(mat, node);
                ConfigNode others = node.AddChild(ResourceLookup.GetString(834614));
                others.AddDouble(ResourceLookup.GetString(834632), mat.Ebend);
                node.AddString(ResourceLookup.GetString(834644), mat.Handle);
                others.AddDouble(ResourceLookup.GetString(834660), mat.Edispl);
                node.AddDouble(ResourceLookup.GetString(834674), mat.Btb);
                node.AddDouble(ResourceLookup.GetString(834684), mat.ArmatureDiameter);
                node.AddDouble(ResourceLookup.GetString(834720), mat.ArmatureE);
                node.AddDouble(ResourceLookup.GetString(834742), mat.ArmatureRs);
                node.AddDouble(ResourceLookup.GetString(834766), mat.ArmatureProtect);
                node.AddDouble(ResourceLookup.GetString(834800), mat.ArmatureMu);
                // ArmatureType is stored by enum name for ParseEnum to read back.
                node.AddString(ResourceLookup.GetString(834824), Enum.GetName(typeof(RoadBedReinforcedConcreteArmatureType), mat.ArmatureType));
                node.AddDouble(ResourceLookup.GetString(834852), mat.Gamma);
            }
        }

        /// <summary>
        /// Maps RoadbedPCP: the concrete layout of an Ebend/Edispl group plus Btb, with a PCPType
        /// name and Gamma.
        /// </summary>
        private class PcpSerializer : DocumentMapper<RoadbedPCP> {
            public const string PcpTag = "PCP";
            public static readonly PcpSerializer PcpInstance = new PcpSerializer();

            /// <summary>
            /// Загрузка объекта из документа
            /// </summary>
            public override void LoadFromDocument(ConfigNode node, RoadbedPCP mat) {
                mat.Name = node.GetString(ResourceLookup.GetString(834866), string.Empty);
                mat.Description = node.GetString(ResourceLookup.GetString(834878), string.Empty);
                mat.Path = node.GetString(ResourceLookup.GetString(834904), string.Empty);
                mat.Hatch = node.GetString(ResourceLookup.GetString(834916), ResourceLookup.GetString(834930));
                LoadUserChanges(mat, node);
                // The group child must be present, and its values, Btb and Gamma default to 0.
                ConfigNode others = node.FindChild(ResourceLookup.GetString(834942));
                mat.Ebend = others.GetDouble(ResourceLookup.GetString(834960), 0);
                mat.Edispl = others.GetDouble(ResourceLookup.GetString(834972), 0);
                mat.Btb = node.GetDouble(ResourceLookup.GetString(834986), 0);
                // PCPType is parsed with default(RoadbedPCPType) as the fallback value.
                mat.PCPType = ParseEnum(node.GetString(ResourceLookup.GetString(834996), ResourceLookup.GetString(835014)), default(RoadbedPCPType));
                mat.Gamma = node.GetDouble(ResourceLookup.GetString(835028), 0);
            }

            /// <summary>
            /// Запись объекта в документ
            /// </summary>
            public override void SaveToDocument(ConfigNode node, RoadbedPCP mat) {
                // Writes the type attribute first, then the common fields, the Ebend and Edispl
                // group, Btb, the PCPType name and Gamma.
                node.AddAttribute(ResourceLookup.GetString(835042), ResourceLookup.GetString(835062));
                node.AddString(ResourceLookup.GetString(835072), mat.Handle);
                node.AddString(ResourceLookup.GetString(835088), mat.Name);
                node.AddString(ResourceLookup.GetString(835100), mat.Description);
                node.AddString(ResourceLookup.GetString(835126), mat.Path);
                node.AddString(ResourceLookup.GetString(835138), mat.Hatch);
                SaveUserChanges(mat, node);
                ConfigNode others = node.AddChild(ResourceLookup.GetString(835152));
                others.AddDouble(ResourceLookup.GetString(835170), mat.Ebend);
                node.AddString(ResourceLookup.GetString(835182), mat.Handle);
                others.AddDouble(ResourceLookup.GetString(835198), mat.Edispl);
                node.AddDouble(ResourceLookup.GetString(835212), mat.Btb);
                node.AddString(ResourceLookup.GetString(835222), Enum.GetName(typeof(RoadbedPCPType), mat.PCPType));
                node.AddDouble(ResourceLookup.GetString(835240), mat.Gamma);
            }
        }
    }
}
