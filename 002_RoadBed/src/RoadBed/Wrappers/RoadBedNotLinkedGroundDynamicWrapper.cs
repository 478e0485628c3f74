/*
 * Exposes the properties of one not-linked ground material to a property grid and records which of
 * them the user has edited. Most properties pass reads and writes straight through to the wrapped
 * RoadBedNotLinkedGround. Cn, CnStatic, Phi and PhiStatic work differently: their setters write an
 * override value and raise an option flag, but their getters return values cached from a
 * MaterialParametersLayer by UpdateCachedValues. Each setter adds a change key to
 * Material.UserChanges, and the matching ShouldSerialize method asks IsChanged about that same
 * key.
 */
namespace RoadBed.Wrappers
{
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using RoadBed.Calculations.Construction;
    using RoadBed.Calculations.Materials;
    using RoadBed.FoundationClasses;
    using Attributes;
    using CategoryAttributes;
    using Converters;
    using Converters.FiveDecimals;
    using DescriptionAttributes;
    using DisplayNameAttributes;
    using Documents;
    using NotLinkedTypeConverters;
    using OrderAttributes;

    [Obfuscation(ApplyToMembers=true, Exclude=true, StripAfterObfuscation=false)]
    internal sealed class RoadBedNotLinkedGroundDynamicWrapper : MaterialDynamicWrapper
    {
        /// <summary>
        /// Backing values for the Cn, CnStatic, Phi and PhiStatic getters. Only UpdateCachedValues
        /// assigns them after construction, so a value the user types in does not read back until
        /// the next update.
        /// </summary>
        private double m_CachedCn;
        private double m_CachedCnStatic;
        private double m_CachedPhi;
        private double m_CachedPhiStatic;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedNotLinkedGroundDynamicWrapper(CalculationDocument solution, RoadBedNotLinkedGround ground) : base(solution, ground)
        {
            // Until the first UpdateCachedValues call, all four computed properties read 0.0.
            m_CachedCn = 0.0;
            m_CachedCnStatic = 0.0;
            m_CachedPhi = 0.0;
            m_CachedPhiStatic = 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
        {
            // Layer keys map to fields as 5 to Phi, 7 to PhiStatic, 6 to Cn and 8 to CnStatic. For
            // example, a layer holding only key 5 with value 30 leaves Phi at 30 and the other
            // three at 0.0.
            if (!layer.TryGetValue(5, out m_CachedPhi))
            {
                // Whatever TryGetValue leaves in the out field, a key missing from the layer
                // always shows as 0.0.
                m_CachedPhi = 0.0;
            }
            if (!layer.TryGetValue(7, out m_CachedPhiStatic))
            {
                m_CachedPhiStatic = 0.0;
            }
            if (!layer.TryGetValue(6, out m_CachedCn))
            {
                m_CachedCn = 0.0;
            }
            if (!layer.TryGetValue(8, out m_CachedCnStatic))
            {
                m_CachedCnStatic = 0.0;
            }
        }

        /// <summary>
        /// Hidden from the grid because it is only an accessor for the other properties.
        /// </summary>
        [Browsable(false)]
        public RoadBedNotLinkedGround NotLinkedGround
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The `as` cast yields null if Material is not a RoadBedNotLinkedGround, and every
                // property below dereferences the result unchecked. They therefore rely on
                // Material being the ground given to the constructor.
                return (base.Material as RoadBedNotLinkedGround);
            }
        }

        /// <summary>
        /// The change key recorded here is "linked_ground_type", which differs from the StringValue
        /// name. ShouldSerializeGroundType must query the same key as the setter.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [LocalizedDescription("descrGroundTypeDynamic")]
        [LocalizedCategory("nGeneral")]
        [TypeConverter(typeof(NotLinkedGroundTypeConverter))]
        [StringValue("NotLinkedGroundType")]
        [LocalizedDisplayName("nGroundType")]
        [Order(3)]
        public NotLinkedGroundType GroundType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NotLinkedGround.GroundType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                NotLinkedGround.GroundType = value;
                // The key is added even when the new value equals the old one, so any assignment
                // marks the property as changed.
                base.Material.UserChanges.Add("linked_ground_type");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeGroundType()
        {
            // By the TypeDescriptor ShouldSerialize naming convention, the grid uses this result
            // to decide whether GroundType differs from its default. Each ShouldSerialize method
            // below pairs with its property the same way, through that property's change key.
            return IsChanged("linked_ground_type");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeFractionPercent()
        {
            return IsChanged("fraction_percent");
        }

        [LocalizedDisplayName("nFractionPercent")]
        [LocalizedCategory("nGeneral")]
        [RefreshProperties(RefreshProperties.All)]
        [LocalizedDescription("descrFractionPercent")]
        [StringValue("FractionPercent")]
        [Order(4)]
        public double FractionPercent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NotLinkedGround.FractionPercent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // FractionPercent, Gamma and the four modulus properties below write straight into
                // the ground, so their getters return the new value at once.
                NotLinkedGround.FractionPercent = value;
                base.Material.UserChanges.Add("fraction_percent");
            }
        }

        [LocalizedDisplayName("nGamma")]
        [LocalizedCategory("nGeneral")]
        [LocalizedDescription("descrGammaDynamic")]
        [Order(5)]
        [StringValue("Gamma")]
        [RefreshProperties(RefreshProperties.All)]
        public double Gamma
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NotLinkedGround.Gamma;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                NotLinkedGround.Gamma = value;
                base.Material.UserChanges.Add("gamma");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeGamma()
        {
            return IsChanged("gamma");
        }

        /// <summary>
        /// Ebend, Edispl, Edeflect and Estatic each live in their own category under the same "nE"
        /// display name. Each one records its own change key.
        /// </summary>
        [LocalizedDisplayName("nE")]
        [LocalizedDescription("descrEbendDynamic")]
        [StringValue("EBend")]
        [LocalizedCategory("nBend")]
        [RefreshProperties(RefreshProperties.All)]
        [Order(1)]
        public double Ebend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NotLinkedGround.Ebend;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                NotLinkedGround.Ebend = value;
                base.Material.UserChanges.Add("ebend");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeEbend()
        {
            return IsChanged("ebend");
        }

        [StringValue("EDispl")]
        [Order(1)]
        [LocalizedDescription("descrEdisplDynamic")]
        [RefreshProperties(RefreshProperties.All)]
        [LocalizedCategory("nDispl")]
        [LocalizedDisplayName("nE")]
        public double Edispl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NotLinkedGround.Edispl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                NotLinkedGround.Edispl = value;
                base.Material.UserChanges.Add("edispl");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeEdispl()
        {
            return IsChanged("edispl");
        }

        [LocalizedDisplayName("nE")]
        [LocalizedDescription("descrEdeflectDynamic")]
        [LocalizedCategory("nDeflect")]
        [StringValue("EDeflect")]
        [Order(1)]
        [RefreshProperties(RefreshProperties.All)]
        public double Edeflect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NotLinkedGround.Edeflect;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                NotLinkedGround.Edeflect = value;
                base.Material.UserChanges.Add("edeflect");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeEdeflect()
        {
            return IsChanged("edeflect");
        }

        [LocalizedDisplayName("nE")]
        [StringValue("EStatic")]
        [LocalizedDescription("descrEstaticDynamic")]
        [LocalizedCategory("nStatic")]
        [Order(1)]
        [RefreshProperties(RefreshProperties.All)]
        public double Estatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return NotLinkedGround.Estatic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                NotLinkedGround.Estatic = value;
                base.Material.UserChanges.Add("estatic");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeEstatic()
        {
            return IsChanged("estatic");
        }

        /// <summary>
        /// The getter shows the layer value cached from key 6, while the setter stores an override
        /// in SimpleCn. Setting Cn to 0.3 adds NSIM to Options and sets SimpleCn to 0.3, but Cn
        /// keeps reading the old cached value until UpdateCachedValues runs again.
        /// </summary>
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [LocalizedDisplayName("nCnValue")]
        [StringValue("Cn")]
        [LocalizedDescription("descrCnDynamic")]
        [Order(1)]
        [RefreshProperties(RefreshProperties.All)]
        [LocalizedCategory("nCn")]
        public double Cn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_CachedCn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The OR only adds the flag. Nothing in this wrapper removes NSIM, SCN, NFI or SFI
                // once set, so clearing an override needs code outside these setters.
                NotLinkedGround.Options |= RoadBedNotLinkedGround.Option.NSIM;
                NotLinkedGround.SimpleCn = value;
                base.Material.UserChanges.Add("cn");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeCn()
        {
            return IsChanged("cn");
        }

        /// <summary>
        /// Same pattern as Cn: the setter raises SCN and writes Cn_static, and the getter reads the
        /// value cached from key 8.
        /// </summary>
        [LocalizedDescription("descrCnStaticDynamic")]
        [StringValue("CnStatic")]
        [Order(1)]
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [RefreshProperties(RefreshProperties.All)]
        [LocalizedDisplayName("nCnStatic")]
        [LocalizedCategory("nCn")]
        public double CnStatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_CachedCnStatic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                NotLinkedGround.Options |= RoadBedNotLinkedGround.Option.SCN;
                NotLinkedGround.Cn_static = value;
                base.Material.UserChanges.Add("cn_static");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeCnStatic()
        {
            return IsChanged("cn_static");
        }

        /// <summary>
        /// The setter raises NFI and writes SimplePhi, and the getter returns the value cached from
        /// layer key 5.
        /// </summary>
        [LocalizedDisplayName("nPhiValue")]
        [Order(1)]
        [StringValue("Phi")]
        [LocalizedCategory("nPhi")]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [LocalizedDescription("descrPhiDynamic")]
        public double Phi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_CachedPhi;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                NotLinkedGround.Options |= RoadBedNotLinkedGround.Option.NFI;
                NotLinkedGround.SimplePhi = value;
                base.Material.UserChanges.Add("phi");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializePhi()
        {
            return IsChanged("phi");
        }

        /// <summary>
        /// The setter raises SFI and writes Phi_static, and the getter returns the value cached
        /// from layer key 7.
        /// </summary>
        [LocalizedCategory("nPhi")]
        [TypeConverter(typeof(FiveDecimalDoubleConverter))]
        [StringValue("PhiStatic")]
        [LocalizedDisplayName("nPhiStatic")]
        [LocalizedDescription("descrPhiStaticDynamic")]
        [Order(1)]
        [RefreshProperties(RefreshProperties.All)]
        public double PhiStatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_CachedPhiStatic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                NotLinkedGround.Options |= RoadBedNotLinkedGround.Option.SFI;
                NotLinkedGround.Phi_static = value;
                base.Material.UserChanges.Add("phi_static");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializePhiStatic()
        {
            return IsChanged("phi_static");
        }

        /// <summary>
        /// Backed by a single bit of Options rather than by a separate field, so it shares storage
        /// with the Cn and Phi override flags.
        /// </summary>
        [LocalizedDisplayName("nDrainageUsage")]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [RefreshProperties(RefreshProperties.All)]
        [Order(1)]
        [LocalizedCategory("nDrainage")]
        [StringValue("DrainageUsage")]
        [LocalizedDescription("descrDrainageUsage")]
        public bool DrainageUsage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Comparing against the flag itself means the result is true only when the
                // DrainageCorrection bit is set, whatever other bits are present. For example,
                // Options set to NSIM alone gives false.
                return ((NotLinkedGround.Options & RoadBedNotLinkedGround.Option.DrainageCorrection) == RoadBedNotLinkedGround.Option.DrainageCorrection);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value)
                {
                    NotLinkedGround.Options |= RoadBedNotLinkedGround.Option.DrainageCorrection;
                }
                else
                {
                    // Masking with the complement clears only this bit and leaves NSIM, SCN, NFI
                    // and SFI untouched.
                    NotLinkedGround.Options &= ~RoadBedNotLinkedGround.Option.DrainageCorrection;
                }
                // Recorded under "drainage_correction", the key ShouldSerializeDrainageUsage
                // checks, whether the flag was turned on or off.
                base.Material.UserChanges.Add("drainage_correction");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeDrainageUsage()
        {
            return IsChanged("drainage_correction");
        }
    }
}
