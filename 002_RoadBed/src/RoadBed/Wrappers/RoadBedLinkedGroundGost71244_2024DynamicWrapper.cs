/*
 * Exposes a RoadBedLinkedGround to a property grid as localized, editable properties. Every setter
 * writes straight into the linked ground and then adds the property's name to
 * Material.UserChanges, which the matching ShouldSerialize method queries through IsChanged. The
 * modifier state lives in the ground's Options bit flags: GroundModifier maps the Stabilized and
 * AsWorkingLayer bits to one of three kinds. The non-browsable Visible properties derive from that
 * kind and are named by the ResourceFilter attributes of the properties that depend on them.
 * Edeform is the one value not read from the ground: its getter returns a cache that
 * UpdateCachedValues fills from a calculation layer, while its setter writes a custom value and
 * flag into the ground.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using Documents;
using Attributes;
using Attributes2;
using Converters;
using Converters.TwoDecimals;
using Converters.FiveDecimals;
using GroundTypeConverters;
using OrderAttributes;
using CategoryAttributes;
using DescriptionAttributes;
using DisplayNameAttributes;
using ModeConverters;
using Gost71244Editors;
using bt;

namespace RoadBed.Wrappers
{
    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = false)]
    internal sealed class RoadBedLinkedGroundGost71244_2024DynamicWrapper : MaterialDynamicWrapper
    {
        /// <summary>
        /// Holds the value that the Edeform getter returns; only UpdateCachedValues and the
        /// constructor assign it, and the Edeform setter does not.
        /// </summary>
        private double m_CachedEdeform;

        public RoadBedLinkedGroundGost71244_2024DynamicWrapper(CalculationDocument solution, RoadBedLinkedGround ground)
            : base(solution, ground)
        {
            // Starting at 0 means Edeform reads 0 until the first UpdateCachedValues call supplies
            // a layer value.
            m_CachedEdeform = 0d;
        }

        protected internal override void UpdateCachedValues(
            CalculationResult result,
            MaterialParametersLayer layer)
        {
            // Looks up the layer entry stored under key 26 directly into the cache. The reset
            // below makes a missing entry read as 0, whatever the lookup left in the out argument.
            bool isTryGet = layer.TryGetValue(26, out m_CachedEdeform);
            if (!isTryGet)
                m_CachedEdeform = 0;
        }

        [Browsable(false)]
        public RoadBedLinkedGround LinkedGround
        {
            // The as cast yields null when Material is not a RoadBedLinkedGround, and every
            // property below dereferences the result without a check.
            get { return Material as RoadBedLinkedGround; }
        }

        /// <summary>
        /// RefreshProperties.All tells the grid to re-read every property after this one changes,
        /// which matters here because several Visible properties depend on ground state.
        /// </summary>
        [LocalizedDisplayName("nGroundType")]
        [LocalizedDescription("descrGroundTypeDynamic")]
        [LocalizedCategory("nGeneral")]
        [RefreshProperties(RefreshProperties.All)]
        [StringValue("LinkedGroundType")]
        [Order(3)]
        [TypeConverter(typeof(LinkedGroundTypeConverter))]
        public LinkedGroundType GroundType
        {
            get { return LinkedGround.GroundType; }
            set
            {
                LinkedGround.GroundType = value;
                // Each setter writes the ground first, then records the name. That name must match
                // the string the ShouldSerialize method passes to IsChanged, or that method keeps
                // returning false.
                Material.UserChanges.Add("GroundType");
            }
        }

        /// <summary>
        /// Follows the ShouldSerialize naming pattern that System.ComponentModel looks up for the
        /// property of the same name, so the value counts as changed only after a setter has
        /// recorded it.
        /// </summary>
        public bool ShouldSerializeGroundType()
        {
            return IsChanged("GroundType");
        }

        [LocalizedDisplayName("nE")]
        [LocalizedDescription("descrEdeformDynamic")]
        [LocalizedCategory("nDeform")]
        [RefreshProperties(RefreshProperties.All)]
        [StringValue("EDeform")]
        [Order(1)]
        [TypeConverter(typeof(TwoDecimalDoubleConverter))]
        public double Edeform
        {
            // Returns the cached layer value, not LinkedGround.CustomEdeform, so a value just
            // assigned through the setter is not what this getter shows.
            get { return m_CachedEdeform; }
            set
            {
                // OR-ing in the CustomEdef bit leaves all other Options bits untouched; the custom
                // value is stored next to it.
                LinkedGround.Options |= RoadBedLinkedGround.Option.CustomEdef;
                LinkedGround.CustomEdeform = value;
                Material.UserChanges.Add("Edeform");
            }
        }

        public bool ShouldSerializeEdeform()
        {
            return IsChanged("Edeform");
        }

        [Browsable(false)]
        [Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false)]
        public bool VisibleStabilizedLayerParams
        {
            // True only in the Stabilized kind. It is named by the ResourceFilter attributes of
            // StabilizedE through StabilizedPhiSt and reused by VisibleFullStabilized.
            get { return GroundModifier == GroundModifierKind.Stabilized; }
        }

        [Browsable(false)]
        [Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false)]
        public bool VisibleMainCnAndPhi
        {
            // True only when neither the Stabilized nor the AsWorkingLayer bit is set.
            get { return GroundModifier == GroundModifierKind.None; }
        }

        public bool ShouldSerializeGroundModifier()
        {
            return IsChanged("GroundModifier");
        }

        [LocalizedDisplayName("nGroundModifier")]
        [LocalizedCategory("nStabilized")]
        [LocalizedDescription("descrnGroundModifier")]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(ModeConverter))]
        [Order(3)]
        [StringValue("Fortified")]
        public GroundModifierKind GroundModifier
        {
            get
            {
                // Stabilized is tested first, so Options with both bits set, such as after an
                // external write, reads as Stabilized rather than Fortified.
                if ((LinkedGround.Options & RoadBedLinkedGround.Option.Stabilized) == RoadBedLinkedGround.Option.Stabilized)
                    return GroundModifierKind.Stabilized;
                else if ((LinkedGround.Options & RoadBedLinkedGround.Option.AsWorkingLayer) ==
                        RoadBedLinkedGround.Option.AsWorkingLayer)
                    return GroundModifierKind.Fortified;
                else
                    return GroundModifierKind.None;
            }
            set
            {
                // Clearing both bits first keeps the kinds exclusive. Without it, switching from
                // Stabilized to Fortified would leave both bits set, and the getter would still
                // report Stabilized.
                LinkedGround.Options &= ~RoadBedLinkedGround.Option.Stabilized;
                LinkedGround.Options &= ~RoadBedLinkedGround.Option.AsWorkingLayer;

                switch (value)
                {
                    case GroundModifierKind.None:
                        break;
                    case GroundModifierKind.Stabilized:
                        LinkedGround.Options |= RoadBedLinkedGround.Option.Stabilized;
                        break;
                    case GroundModifierKind.Fortified:
                        LinkedGround.Options |= RoadBedLinkedGround.Option.AsWorkingLayer;
                        break;
                    default:
                        // An undefined enum value throws after both bits have already been cleared
                        // and before UserChanges is recorded.
                        throw new NotSupportedException();
                }
                Material.UserChanges.Add("GroundModifier");
            }
        }

        public bool ShouldSerializeStabilizedE()
        {
            return IsChanged("StabilizedE");
        }

        [LocalizedDisplayName("nE")]
        [LocalizedDescription("descrnEStabilized")]
        [LocalizedCategory("nStabilized")]
        [Order(4)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(TwoDecimalDoubleConverter))]
        [ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
        [StringValue("StabilizedE")]
        public double StabilizedE
        {
            // The stabilized values pass straight through with no range check. They survive a
            // modifier change, since the GroundModifier setter touches only Options.
            get { return LinkedGround.StabilizedE; }
            set
            {
                LinkedGround.StabilizedE = value;
                Material.UserChanges.Add("StabilizedE");
            }
        }

        public bool ShouldSerializeStabilizedCn()
        {
            return IsChanged("StabilizedCn");
        }

        [LocalizedDisplayName("nCnValue")]
        [LocalizedDescription("descrnCnStabilized")]
        [LocalizedCategory("nStabilized")]
        [Order(5)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
        [StringValue("StabilizedCn")]
        public double StabilizedCn
        {
            get { return LinkedGround.StabilizedCn; }
            set
            {
                LinkedGround.StabilizedCn = value;
                Material.UserChanges.Add("StabilizedCn");
            }
        }

        public bool ShouldSerializeStabilizedPhi()
        {
            return IsChanged("StabilizedPhi");
        }

        [LocalizedDisplayName("nPhiValue")]
        [LocalizedDescription("descrnPhiStabilized")]
        [LocalizedCategory("nStabilized")]
        [Order(6)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
        [StringValue("StabilizedPhi")]
        public double StabilizedPhi
        {
            get { return LinkedGround.StabilizedPhi; }
            set
            {
                LinkedGround.StabilizedPhi = value;
                Material.UserChanges.Add("StabilizedPhi");
            }
        }

           public bool ShouldSerializeStabilizedCnSt()
        {
            return IsChanged("StabilizedCnSt");
        }

        [LocalizedDisplayName("nCnStatic")]
        [LocalizedDescription("descrnCnStabilized")]
        [LocalizedCategory("nStabilized")]
        [Order(7)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
        [StringValue("StabilizedCnSt")]
        public double StabilizedCnSt
        {
            get { return LinkedGround.StabilizedCnSt; }
            set
            {
                LinkedGround.StabilizedCnSt = value;
                Material.UserChanges.Add("StabilizedCnSt");
            }
        }

        public bool ShouldSerializeStabilizedPhiSt()
        {
            return IsChanged("StabilizedPhiSt");
        }

        [LocalizedDisplayName("nPhiStatic")]
        [LocalizedDescription("descrnPhiStabilized")]
        [LocalizedCategory("nStabilized")]
        [Order(8)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [ResourceFilter("VisibleStabilizedLayerParams", "sBooleanTrue")]
        [StringValue("StabilizedPhiSt")]
        public double StabilizedPhiSt
        {
            get { return LinkedGround.StabilizedPhiSt; }
            set
            {
                LinkedGround.StabilizedPhiSt = value;
                Material.UserChanges.Add("StabilizedPhiSt");
            }
        }

        [Browsable(false)]
        [Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false)]
        public bool VisibleWorkingLayerParams
        {
            // True only in the Fortified kind; the ResourceFilter attribute of FortifiedE names
            // it.
            get { return GroundModifier == GroundModifierKind.Fortified; }
        }

        public bool ShouldSerializeFortifiedE()
        {
            return IsChanged("FortifiedE");
        }

        [LocalizedDisplayName("nFortifiedE")]
        [LocalizedDescription("descrnFortifiedE")]
        [LocalizedCategory("nStabilized")]
        [Order(10)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(TwoDecimalDoubleConverter))]
        [ResourceFilter("VisibleWorkingLayerParams", "sBooleanTrue")]
        [StringValue("FortifiedE")]
        public double FortifiedE
        {
            get { return LinkedGround.FortifiedE; }
            set
            {
                LinkedGround.FortifiedE = value;
                Material.UserChanges.Add("FortifiedE");
            }
        }

        [Browsable(false)]
        [Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false)]
        public bool VisibleFortifiedH
        {
            get
            {
                // Fortified always yields true, and Stabilized yields true only while
                // FullStabilized is off. For example, Stabilized plus FullStabilized gives false,
                // and None gives false.
                return GroundModifier == GroundModifierKind.Fortified ||
                    ((GroundModifier == GroundModifierKind.Stabilized)
                    && ((LinkedGround.Options & RoadBedLinkedGround.Option.FullStabilized) !=
                            RoadBedLinkedGround.Option.FullStabilized));
            }
        }

        [Browsable(false)]
        [Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false)]
        public bool VisibleFullStabilized
        {
            // Tied to the stabilized parameters, so the FullStabilized switch follows the same
            // condition as StabilizedE and the other stabilized values.
            get { return VisibleStabilizedLayerParams; }
        }

        public bool ShouldSerializeFullStabilized()
        {
            return IsChanged("FullStabilized");
        }

        [LocalizedDisplayName("nFullStabilized")]
        [LocalizedDescription("descrnFullStabilized")]
        [LocalizedCategory("nStabilized")]
        [Order(11)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [ResourceFilter("VisibleFullStabilized", "sBooleanTrue")]
        [StringValue("FullStabilized")]
        public bool FullStabilized
        {
            // Reads the single FullStabilized bit regardless of the modifier kind, so it stays set
            // even after GroundModifier leaves Stabilized.
            get { return (LinkedGround.Options & RoadBedLinkedGround.Option.FullStabilized) == RoadBedLinkedGround.Option.FullStabilized; }
            set
            {
                // Clearing before the conditional OR turns the bit off for false and on for true.
                // The name is recorded even when the assigned value equals the current one.
                LinkedGround.Options &= ~RoadBedLinkedGround.Option.FullStabilized;
                if (value)
                    LinkedGround.Options |= RoadBedLinkedGround.Option.FullStabilized;
                Material.UserChanges.Add("FullStabilized");
            }
        }

        public bool ShouldSerializeFortifiedH()
        {
            return IsChanged("FortifiedH");
        }

        [LocalizedDisplayName("nFortifiedH")]
        [LocalizedDescription("descrnFortifiedH")]
        [LocalizedCategory("nStabilized")]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(TwoDecimalDoubleConverter))]
        [ResourceFilter("VisibleFortifiedH", "sBooleanTrue")]
        [Order(12)]
        [StringValue("FortifiedH")]
        public double FortifiedH
        {
            // Shown through VisibleFortifiedH, so the same thickness value serves both the
            // Fortified kind and a partly stabilized ground.
            get { return LinkedGround.FortifiedH; }
            set
            {
                LinkedGround.FortifiedH = value;
                Material.UserChanges.Add("FortifiedH");
            }
        }

        public bool ShouldSerializeFortifiedReason()
        {
            return IsChanged("FortifiedReason");
        }

        [Browsable(false)]
        [Obfuscation(Exclude = true, ApplyToMembers = false, StripAfterObfuscation = false)]
        public bool VisibleFortifiedReason
        {
            // Unlike the other filters, this one covers both the Stabilized and the Fortified
            // kinds, so only None hides the reason.
            get { return GroundModifier != GroundModifierKind.None; }
        }

        [LocalizedDisplayName("nFortifiedReason")]
        [LocalizedDescription("descrnFortifiedReason")]
        [LocalizedCategory("nStabilized")]
        [Order(9)]
        [RefreshProperties(RefreshProperties.All)]
        [Editor(typeof(Gost71244Editor), typeof(UITypeEditor))]
        [ResourceFilter("VisibleFortifiedReason", "sBooleanTrue")]
        [StringValue("FortifiedReason")]
        public string FortifiedReason
        {
            get { return LinkedGround.FortifiedReason; }
            set
            {
                // Stored unchanged, with no check on the string's content.
                LinkedGround.FortifiedReason = value;
                Material.UserChanges.Add("FortifiedReason");
            }
        }
    }
}
