/*
 * Presents the parameters of one RoadBedAsphalt for editing in a property grid. Every property
 * forwards its getter and setter straight to the asphalt held in m_Asphalt, so edits take effect
 * on that object at once, with no caching, validation or change tracking. Name, description, hatch
 * and name uniqueness come from MaterialWrapper, which is given the same asphalt and the caller's
 * name set. The three boolean properties each read or flip one bit of Options. The localized
 * category, display name and Order attributes group the values under General, Bend, Deflect, Displ
 * and Static in the grid.
 */
namespace AsphaltWrappers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;

    using Calcs = RoadBed.Calculations;
    using RoadBed.Calculations.Materials;
    using RoadBed.Wrappers;
    using OrderAttributes;
    using CategoryAttributes;
    using DescriptionAttributes;
    using DisplayNameAttributes;
    using Attributes2;
    using Converters;
    using Editors.Difference;
    using Converters.Alpha;
    using Converters.Deflection;
    using Converters.Static;

    sealed class AsphaltMaterialWrapper : MaterialWrapper
    {
        /// <summary>
        /// Same object the base class holds as Material, kept with its concrete type so
        /// asphalt-only members can be reached without a cast.
        /// </summary>
        RoadBedAsphalt m_Asphalt = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AsphaltMaterialWrapper(RoadBedAsphalt a, HashSet<string> validator) :

            base(a, validator)
        {
      
                // Assigned after base(a, validator) has run, so the base and this field refer to
                // one asphalt; a null a would make every property getter here throw.
                m_Asphalt = a;
            
        }

        /// <summary>
        /// No range check is made: any double, including zero, negatives or NaN, is passed to the
        /// asphalt exactly as typed, and the same holds for every plain double property below.
        /// </summary>
        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nGamma"), LocalizedDescription("descrGamma"), Order(3)]
        public double Gamma
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.Gamma;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.Gamma = value;
                    
                    
             }
        }

        /// <summary>
        /// Grouped under Bend with Ebend, M, Alpha and R0; the value goes to the asphalt unchanged.
        /// </summary>
        [LocalizedCategory("nBend"), LocalizedDisplayName("nStrengthReductionFactor"), LocalizedDescription("descrStrengthReductionFactor"), Order(4)]
        public double StrengthReductionFactor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.StrengthReductionFactor;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.StrengthReductionFactor = value;
                    
                    
             }
        }

        [LocalizedCategory("nBend"), LocalizedDisplayName("nE"), LocalizedDescription("descrEbend"), Order(1)]
        public double Ebend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.Ebend;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.Ebend = value;
                    
                    
             }
        }

        [LocalizedCategory("nBend"), LocalizedDisplayName("nM"), LocalizedDescription("descrM"), Order(2)]
        public double M
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.M;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.M = value;
                    
                    
             }
        }

        /// <summary>
        /// The Editor attribute swaps the grid's default UITypeEditor for NoEditorTypeEditor, and
        /// AlphaConverter governs how the array is turned into text for display.
        /// </summary>
        [LocalizedCategory("nBend"), LocalizedDisplayName("nAlpha"), LocalizedDescription("descrAlpha"), Order(3), TypeConverter(typeof(AlphaConverter)), Editor(typeof(NoEditorTypeEditor), typeof(UITypeEditor))]
        public double[] Alpha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.Alpha;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [LocalizedCategory("nBend"), LocalizedDisplayName("nR0"), LocalizedDescription("descrR0"), Order(4)]
        public double R0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.R0;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.R0 = value;
                    
                    
             }
        }

        /// <summary>
        /// Same display arrangement as Alpha, but the array text comes from DoubleArrayConverter.
        /// </summary>
        [LocalizedCategory("nDeflect"), LocalizedDisplayName("nEdeflect"), LocalizedDescription("descrEdeflect"), Order(1), TypeConverter(typeof(DoubleArrayConverter)), Editor(typeof(NoEditorTypeEditor), typeof(UITypeEditor))]
        public double[] Edeflect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.Edeflect;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// RefreshProperties.All makes the grid re-read every property after this flag changes, so
        /// SimpleEdeflect, whose ResourceFilter names this property, is re-evaluated at once.
        /// </summary>
        [LocalizedCategory("nDeflect"), LocalizedDisplayName("nUseSimpleE"), LocalizedDescription("descrUseSimpleEdeflect"), Order(2), TypeConverter(typeof(BooleanYesNoConverter)), RefreshProperties(RefreshProperties.All)]
        [Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        public bool UseSimpleEdeflect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  // Masks Options with the flag and compares the result with the flag, so other
                  // bits do not matter; for example, with only USE_CUSTOM_EDISPL set this yields
                  // false.
                  return (m_Asphalt.Options & RoadBedAsphalt.Option.USE_SIMPLE_EDEFLECT) == RoadBedAsphalt.Option.USE_SIMPLE_EDEFLECT;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     // true ORs the bit in and false ANDs with its complement, leaving the other
                     // option bits as they were; setting the same value twice changes nothing
                     // after the first time.
                     m_Asphalt.Options = value ? m_Asphalt.Options | RoadBedAsphalt.Option.USE_SIMPLE_EDEFLECT : m_Asphalt.Options & ~RoadBedAsphalt.Option.USE_SIMPLE_EDEFLECT;
                    
                    
             }
        }

        /// <summary>
        /// The setter writes the value whether or not UseSimpleEdeflect is on, so a value typed
        /// while the flag is off is still kept in the asphalt.
        /// </summary>
        [LocalizedCategory("nDeflect"), LocalizedDisplayName("nSimpleE"), LocalizedDescription("descrSimpleEdeflect"), Order(3), ResourceFilter("UseSimpleEdeflect", "sBooleanTrue")]
        public double SimpleEdeflect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.SimpleEdeflect;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.SimpleEdeflect = value;
                    
                    
             }
        }

        /// <summary>
        /// Works like UseSimpleEdeflect but on the USE_CUSTOM_EDISPL bit; the refresh lets the grid
        /// re-evaluate CustomEdispl, whose ResourceFilter names this property.
        /// </summary>
        [LocalizedCategory("nDispl"), LocalizedDisplayName("nUseCustomE"), LocalizedDescription("descrUseCustomEdispl"), Order(1), TypeConverter(typeof(BooleanYesNoConverter)), RefreshProperties(RefreshProperties.All)]
        [Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        public bool UseCustomEdispl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return (m_Asphalt.Options & RoadBedAsphalt.Option.USE_CUSTOM_EDISPL) == RoadBedAsphalt.Option.USE_CUSTOM_EDISPL;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.Options = value ? m_Asphalt.Options | RoadBedAsphalt.Option.USE_CUSTOM_EDISPL : m_Asphalt.Options & ~RoadBedAsphalt.Option.USE_CUSTOM_EDISPL;
                    
                    
             }
        }

        /// <summary>
        /// ResourceFilter links this entry to UseCustomEdispl and the resource key sBooleanTrue; as
        /// with SimpleEdeflect, the setter stores the value regardless of the flag.
        /// </summary>
        [LocalizedCategory("nDispl"), LocalizedDisplayName("nE"), LocalizedDescription("descrCustomEdispl"), Order(2), ResourceFilter("UseCustomEdispl", "sBooleanTrue")]
        public double CustomEdispl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.CustomEdispl;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.CustomEdispl = value;
                    
                    
             }
        }

        /// <summary>
        /// Third array-valued property, shown through EstaticConverter with the same editor
        /// replacement as Alpha and Edeflect.
        /// </summary>
        [LocalizedDisplayName("nEstatic"), LocalizedDescription("descrEstatic"), LocalizedCategory("nStatic"), Order(1), TypeConverter(typeof(EstaticConverter)), Editor(typeof(NoEditorTypeEditor), typeof(UITypeEditor))]
        public double[] Estatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.Estatic;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Reads and toggles the USE_SIMPLE_ESTATIC bit with the same mask logic as
        /// UseSimpleEdeflect, and refreshes the grid so SimpleEstatic is re-evaluated.
        /// </summary>
        [LocalizedCategory("nStatic"), LocalizedDisplayName("nUseSimpleE"), LocalizedDescription("descrUseSimpleEstatic"), Order(2), TypeConverter(typeof(BooleanYesNoConverter)), RefreshProperties(RefreshProperties.All)]
        [Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        public bool UseSimpleEstatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return (m_Asphalt.Options & RoadBedAsphalt.Option.USE_SIMPLE_ESTATIC) == RoadBedAsphalt.Option.USE_SIMPLE_ESTATIC;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.Options = value ? m_Asphalt.Options | RoadBedAsphalt.Option.USE_SIMPLE_ESTATIC : m_Asphalt.Options & ~RoadBedAsphalt.Option.USE_SIMPLE_ESTATIC;
                    
                    
             }
        }

        /// <summary>
        /// Tied by ResourceFilter to UseSimpleEstatic, and written to the asphalt unconditionally
        /// like the other two filtered values.
        /// </summary>
        [LocalizedCategory("nStatic"), LocalizedDisplayName("nSimpleE"), LocalizedDescription("descrSimpleEstatic"), Order(3), ResourceFilter("UseSimpleEstatic", "sBooleanTrue")]
        public double SimpleEstatic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Asphalt.SimpleEstatic;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Asphalt.SimpleEstatic = value;
                    
                    
             }
        }
    }
}
