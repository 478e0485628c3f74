/*
 * Editable property-grid wrapper for a material's name, description and hatch, serving as the base
 * of typed wrappers such as AsphaltMaterialWrapper. Description and hatch are written straight
 * through. Renames go through a name set supplied by the caller, so no two materials sharing that
 * set end up with the same name.
 */
namespace RoadBed.Wrappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;

    using Calcs = RoadBed.Calculations;
    using RoadBed.Calculations;
    using RoadBed.Calculations.Materials;
    using RoadBed.FoundationClasses;
    using Descriptors;
    using ExpandableConverters;
    using OrderAttributes;
    using CategoryAttributes;
    using DescriptionAttributes;
    using DisplayNameAttributes;
    using HatchPatternConverters;
    using StringConverters;
    using TextEditors;

    [Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false), TypeConverter(typeof(OrderedPropertiesConverter))]
    abstract class MaterialWrapper : FilteredTypeDescriptor
    {
        Material m_Material = null;

        /// <summary>
        /// Set of names already taken; it is shared with the caller and updated here on each
        /// accepted rename.
        /// </summary>
        HashSet<string> m_Validator = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MaterialWrapper(Material material, HashSet<string> validator)
        {
      
                m_Material = material;
                m_Validator = validator;
            
        }

        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nName"), LocalizedDescription("descrName"), Order(1)]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material.Name;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     
                        // value must not be null, since Equals is called on it; assigning the
                        // current name is a no-op.
                        if (!value.Equals(m_Material.Name))
                        {
                        // A name already in the set is rejected silently: the old name stays and
                        // no error is raised. Example: with {"A","B"}, renaming A to B changes
                        // nothing, while renaming A to C leaves {"B","C"}.
                        if (! m_Validator.Contains(value))
                            {
                            // The old name is removed before the new one is added, so the old name
                            // becomes available to other materials sharing the set.
                            m_Validator.Remove(m_Material.Name);
                            m_Material.Name = value;
                            m_Validator.Add(m_Material.Name);
                            }
                        }
                    
             }
        }

        /// <summary>
        /// AttributeTextEditor replaces the default UITypeEditor for editing the text; no
        /// uniqueness check applies to descriptions.
        /// </summary>
        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nDescription"), LocalizedDescription("descrDescription"), Order(2), TypeConverter(typeof(StringValueConverter)), Editor(typeof(AttributeTextEditor), typeof(UITypeEditor))]
        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material.Description;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Material.Description = value;
                    
                    
             }
        }

        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nHatch"), Order(3), TypeConverter(typeof(HatchPatternConverter))]
        public string Hatch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material.Hatch;
             }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
                     m_Material.Hatch = value;
                    
                    
             }
        }

        [Browsable(false)]
        public Material Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material;
             }
        }
    }
}
