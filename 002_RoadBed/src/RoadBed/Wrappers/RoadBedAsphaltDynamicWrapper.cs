/*
 * Property-grid wrapper for an asphalt in a calculation document. Edeflect, Edispl and Estatic
 * show values taken from a calculation, while the other properties show the asphalt's stored
 * inputs. UpdateCachedValues copies those three values from a layer's parameters into fields, and
 * their getters return the fields. Their setters instead store a user value in the asphalt and
 * switch on the matching option bit. Every setter also records its key in UserChanges, so the
 * base's IsChanged and the ShouldSerialize methods report that property as edited.
 */
namespace RoadBed.Wrappers
{
    using System.Linq;
    using System.Reflection;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Drawing.Design;

    using Calcs = RoadBed.Calculations;
    using RoadBed.Calculations;
    using RoadBed.Calculations.Construction;
    using RoadBed.Calculations.Materials;
    using RoadBed.FoundationClasses;
    using Documents;
    using OrderAttributes;
    using CategoryAttributes;
    using DescriptionAttributes;
    using DisplayNameAttributes;
    using Attributes;
    using Converters.TwoDecimals;

    [Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false)]
    sealed class RoadBedAsphaltDynamicWrapper : MaterialDynamicWrapper
    {
        /// <summary>
        /// Cached results returned by the Edispl, Edeflect and Estatic getters; they start at 0.0
        /// and change only in UpdateCachedValues, never in the setters.
        /// </summary>
        double m_CachedEdispl = 0.0;

        double m_CachedEdeflect = 0.0;

        double m_CachedEstatic = 0.0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RoadBedAsphaltDynamicWrapper(CalculationDocument solution, RoadBedAsphalt asphalt) : 

            base(solution, asphalt)
        {
      
                
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
        {
      
                // Each failed lookup resets its field to 0 explicitly, so a layer missing a key
                // never leaves a value from an earlier result. The three lookups are independent:
                // a layer holding only key 0 yields Edeflect from the layer and zero for the other
                // two.
                if (!layer.TryGetValue(2, out m_CachedEdispl))
                m_CachedEdispl = 0;
            
                if (!layer.TryGetValue(0, out m_CachedEdeflect))
                m_CachedEdeflect = 0;
            
                if (!layer.TryGetValue(3, out m_CachedEstatic))
                m_CachedEstatic = 0;
            
        }

        [Browsable(false)]
        public RoadBedAsphalt Asphalt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  // Cannot be null when a non-null asphalt was passed in, because the constructor
                  // only accepts a RoadBedAsphalt.
                  return Material as RoadBedAsphalt;
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeGamma()
        {
      
                return IsChanged("Gamma");
            
        }

        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nGamma"), LocalizedDescription("descrGammaDynamic"), Order(3), RefreshProperties(RefreshProperties.All)]
        [StringValue("Gamma")]
        public double Gamma
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return Asphalt.Gamma;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     Asphalt.Gamma = value;
                     // UserChanges is reached through Asphalt here; it is the same collection the
                     // base's IsChanged reads, because both go through the one material object.
                     Asphalt.UserChanges.Add("Gamma");
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeAsphaltType()
        {
      
                return IsChanged("AsphaltType");
            
        }

        /// <summary>
        /// The grid shows StrengthReductionFactor, but the property and its change key are named
        /// AsphaltType. ShouldSerializeAsphaltType and the setter both use the key "AsphaltType",
        /// so renaming one requires renaming the other.
        /// </summary>
        [LocalizedCategory("nBend"), LocalizedDisplayName("nStrengthReductionFactor"), LocalizedDescription("descrStrengthReductionFactor"), Order(4), RefreshProperties(RefreshProperties.All)]
        [StringValue("StrengthReductionFactor")]
        public double AsphaltType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return Asphalt.StrengthReductionFactor;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     Asphalt.StrengthReductionFactor = value;
                     Asphalt.UserChanges.Add("AsphaltType");
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeEdeflect()
        {
      
                return IsChanged("Edeflect");
            
        }

        [LocalizedCategory("nDeflect"), LocalizedDisplayName("nE"), LocalizedDescription("descrEdeflectDynamic"), Order(1), RefreshProperties(RefreshProperties.All), TypeConverter(typeof(TwoDecimalDoubleConverter))]
        [StringValue("EDeflect")]
        public double Edeflect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  // Returns the cached result, not SimpleEdeflect, so right after an edit the grid
                  // still shows the old figure until UpdateCachedValues runs with a new layer.
                  return m_CachedEdeflect;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     // Writing a value also forces USE_SIMPLE_EDEFLECT on, and nothing in this
                     // class clears it again. Example: entering 1500 sets the flag, stores 1500 as
                     // SimpleEdeflect and records "Edeflect", while the getter keeps returning the
                     // cached value.
                     Asphalt.Options |= RoadBedAsphalt.Option.USE_SIMPLE_EDEFLECT;
                     Asphalt.SimpleEdeflect = value;
                     Asphalt.UserChanges.Add("Edeflect");
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeEbend()
        {
      
                return IsChanged("Ebend");
            
        }

        [TypeConverter(typeof(TwoDecimalDoubleConverter)), LocalizedCategory("nBend"), LocalizedDisplayName("nE"), LocalizedDescription("descrEbendDynamic"), Order(1), RefreshProperties(RefreshProperties.All)]
        [StringValue("EBend")]
        public double Ebend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  // Unlike the three cached values, Ebend, M, R0 and Gamma read back from the
                  // asphalt, so an edit is visible as soon as the grid refreshes.
                  return Asphalt.Ebend;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     Asphalt.Ebend = value;
                     Asphalt.UserChanges.Add("Ebend");
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeM()
        {
      
                return IsChanged("M");
            
        }

        [LocalizedCategory("nBend"), LocalizedDisplayName("nM"), LocalizedDescription("descrMDynamic"), Order(2), RefreshProperties(RefreshProperties.All)]
        [StringValue("M")]
        public double M
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return Asphalt.M;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     Asphalt.M = value;
                     Asphalt.UserChanges.Add("M");
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeR0()
        {
      
                return IsChanged("R0");
            
        }

        [LocalizedCategory("nBend"), LocalizedDisplayName("nR0"), LocalizedDescription("descrR0Dynamic"), Order(3), RefreshProperties(RefreshProperties.All)]
        [StringValue("R0")]
        public double R0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return Asphalt.R0;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     Asphalt.R0 = value;
                     Asphalt.UserChanges.Add("R0");
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeEdispl()
        {
      
                return IsChanged("Edispl");
            
        }

        [TypeConverter(typeof(TwoDecimalDoubleConverter)), LocalizedDisplayName("nE"), LocalizedDescription("descrEdisplDynamic"), LocalizedCategory("nDispl"), Order(1), RefreshProperties(RefreshProperties.All)]
        [StringValue("EDispl")]
        public double Edispl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  // Like Edeflect, this shows the cached result rather than CustomEdispl.
                  return m_CachedEdispl;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     // Forces USE_CUSTOM_EDISPL on before storing the value, so after any
                     // assignment the option bit is set together with the value.
                     Asphalt.Options |= RoadBedAsphalt.Option.USE_CUSTOM_EDISPL;
                     Asphalt.CustomEdispl = value;
                     Asphalt.UserChanges.Add("Edispl");
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeEstatic()
        {
      
                return IsChanged("Estatic");
            
        }

        [LocalizedDisplayName("nE"), LocalizedDescription("descrEstaticDynamic"), LocalizedCategory("nStatic"), Order(1), RefreshProperties(RefreshProperties.All), TypeConverter(typeof(TwoDecimalDoubleConverter))]
        [StringValue("EStatic")]
        public double Estatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  // Shows the cached result; the setter turns on USE_SIMPLE_ESTATIC and stores
                  // SimpleEstatic in the same way Edeflect does.
                  return m_CachedEstatic;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     Asphalt.Options |= RoadBedAsphalt.Option.USE_SIMPLE_ESTATIC;
                     Asphalt.SimpleEstatic = value;
                     Asphalt.UserChanges.Add("Estatic");
             }
        }
    }
}
