/*
 * Exposes a reduced property set of a not-linked ground for a property grid: ground type,
 * deformation modulus and a drainage flag. Ground type and drainage read and write the
 * RoadBedNotLinkedGround directly. Edeform writes an override into the ground and raises EDEFORM,
 * but reads a value cached from a MaterialParametersLayer by UpdateCachedValues. Every setter adds
 * a change key to Material.UserChanges, and the paired ShouldSerialize method checks that key
 * through IsChanged.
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
    using DescriptionAttributes;
    using DisplayNameAttributes;
    using Documents;
    using NotLinkedTypeConverters;
    using OrderAttributes;

    [Obfuscation(ApplyToMembers=true, Exclude=true, StripAfterObfuscation=false)]
    internal sealed class RoadBedNotLinkedGroundGost71244_2024DynamicWrapper : MaterialDynamicWrapper
    {
        /// <summary>
        /// Value shown by Edeform. It is 0.0 until UpdateCachedValues runs, and a user edit does
        /// not change it.
        /// </summary>
        private double m_CachedEdeform;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedNotLinkedGroundGost71244_2024DynamicWrapper(CalculationDocument solution, RoadBedNotLinkedGround ground) : base(solution, ground)
        {
            m_CachedEdeform = 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
        {
            // Key 26 of the layer feeds Edeform; a layer without that key makes Edeform read 0.0.
            if (!layer.TryGetValue(26, out m_CachedEdeform))
            {
                m_CachedEdeform = 0.0;
            }
        }

        [Browsable(false)]
        public RoadBedNotLinkedGround NotLinkedGround
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same unchecked `as` cast as the properties rely on, so Material must be
                // a RoadBedNotLinkedGround.
                return (base.Material as RoadBedNotLinkedGround);
            }
        }

        /// <summary>
        /// Its StringValue name is "LinkedGroundType", but it records the same "linked_ground_type"
        /// change key as the other ground wrapper.
        /// </summary>
        [StringValue("LinkedGroundType")]
        [RefreshProperties(RefreshProperties.All)]
        [LocalizedDisplayName("nGroundType")]
        [LocalizedCategory("nGeneral")]
        [LocalizedDescription("descrGroundTypeDynamic")]
        [TypeConverter(typeof(NotLinkedGroundTypeConverter))]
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
                base.Material.UserChanges.Add("linked_ground_type");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeGroundType()
        {
            return IsChanged("linked_ground_type");
        }

        /// <summary>
        /// Writing 25 sets CustomEdeform to 25 and adds the EDEFORM flag, yet Edeform still reads
        /// the cached layer value until the next UpdateCachedValues call.
        /// </summary>
        [LocalizedCategory("nDeform")]
        [StringValue("EDeform")]
        [RefreshProperties(RefreshProperties.All)]
        [Order(1)]
        [LocalizedDescription("descrEdeformDynamic")]
        [LocalizedDisplayName("nE")]
        public double Edeform
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_CachedEdeform;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The flag is only ever added here, never cleared, so the override stays requested
                // after it is first set.
                NotLinkedGround.Options |= RoadBedNotLinkedGround.Option.EDEFORM;
                NotLinkedGround.CustomEdeform = value;
                base.Material.UserChanges.Add("edeform");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeEdeform()
        {
            return IsChanged("edeform");
        }

        [RefreshProperties(RefreshProperties.All)]
        [LocalizedCategory("nDrainage")]
        [LocalizedDisplayName("nDrainageUsage")]
        [Order(1)]
        [LocalizedDescription("descrDrainageUsage")]
        [TypeConverter(typeof(BooleanYesNoConverter))]
        [StringValue("DrainageUsage")]
        public bool DrainageUsage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True only when the DrainageCorrection bit is present in Options; other flags
                // such as EDEFORM do not affect the result.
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
                    NotLinkedGround.Options &= ~RoadBedNotLinkedGround.Option.DrainageCorrection;
                }
                // The key is added on every assignment, including one that leaves the bit
                // unchanged.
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
