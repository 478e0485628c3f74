/*
 * Base for property-grid wrappers that tie a material to a calculation document and remember which
 * properties the user has edited. Each setter writes the material and then adds the property's
 * name to Material.UserChanges. The matching ShouldSerialize method asks IsChanged for that same
 * name, so the component model treats only edited values as differing from their defaults, and the
 * grid shows those in bold. Derived classes implement UpdateCachedValues to copy calculation
 * results into their own fields, and FixedHeight returns null unless overridden.
 */
namespace RoadBed.Wrappers
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;

    using Calcs = RoadBed.Calculations;
    using RoadBed.Calculations;
    using RoadBed.Calculations.Construction;
    using RoadBed.Calculations.Materials;
    using RoadBed.FoundationClasses;
    using Documents;
    using Descriptors;
    using ExpandableConverters;
    using OrderAttributes;
    using CategoryAttributes;
    using DescriptionAttributes;
    using DisplayNameAttributes;
    using Attributes;
    using HatchPatternConverters;
    using StringConverters;

    [Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false), TypeConverter(typeof(OrderedPropertiesConverter))]
    abstract class MaterialDynamicWrapper : FilteredTypeDescriptor
    {
        Material m_Material = null;
  
        /// <summary>
        /// Kept only for the Solution property; nothing in this class reads it otherwise.
        /// </summary>
        CalculationDocument m_Solution = null;

        /// <summary>
        /// Called from outside with a calculation result and one layer's parameters; this class
        /// never calls it, so derived cached values stay at their initial state until some caller
        /// does.
        /// </summary>
        protected internal abstract void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool IsChanged(string value)
        {
      
                // The key must be spelled exactly as the setter adds it; this class only adds
                // entries and never removes them, so once edited, a property stays marked.
                return m_Material.UserChanges.Contains(value);
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MaterialDynamicWrapper(CalculationDocument solution, Material material)
        {
      
                m_Material = material;
                // Both references are fixed at construction; a null material makes every property
                // getter and IsChanged throw.
                m_Solution = solution;
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeName()
        {
      
                return IsChanged("Name");
            
        }

        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nName"), LocalizedDescription("descrName"), Order(1)]
        [StringValue("Name")]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material.Name;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     m_Material.Name = value;
                     // Added even when the new name equals the old one, so re-entering the same
                     // text still marks Name as changed.
                     m_Material.UserChanges.Add("Name");
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeHatch()
        {
      
                return IsChanged("Hatch");
            
        }

        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nHatch"), Order(3), TypeConverter(typeof(HatchPatternConverter))]
        [StringValue("Hatch")]
        public string Hatch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material.Hatch;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     m_Material.Hatch = value;
                     m_Material.UserChanges.Add("Hatch");
             }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldSerializeDescription()
        {
      
                return IsChanged("Description");
            
        }

        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nDescription"), LocalizedDescription("descrDescription"), Order(2), TypeConverter(typeof(StringValueConverter))]
        [StringValue("Description")]
        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material.Description;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
      
                     m_Material.Description = value;
                     m_Material.UserChanges.Add("Description");
             }
        }

        /// <summary>
        /// Hidden from the grid by Browsable(false), but used by derived classes, for example to
        /// reach the concrete material type.
        /// </summary>
        [Browsable(false)]
        public Material Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material;
             }
        }

        [Browsable(false)]
        public CalculationDocument Solution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Solution;
             }
        }

        [Browsable(false)]
        public virtual double? FixedHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                      
                    // Default of null; derived wrappers may override it to supply a value.
                    return null;
             }
        }
    }
}
