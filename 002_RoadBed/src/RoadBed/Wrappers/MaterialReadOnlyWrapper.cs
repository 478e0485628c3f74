/*
 * Shows a material's name, description and hatch in a property grid without allowing edits. Each
 * property has only a getter reading the stored material, so the grid displays them as read-only.
 * Order places Name, Description and Hatch first to third in the General category.
 */
namespace RoadBed.Wrappers
{
    using System.Reflection;
    using System.ComponentModel;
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

    [Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = false), TypeConverter(typeof(OrderedPropertiesConverter))]
    abstract class MaterialReadOnlyWrapper : FilteredTypeDescriptor
    {
        Material m_Material = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MaterialReadOnlyWrapper(Material material)
        {
      
                // The material is fixed at construction and never replaced; a null material makes
                // every getter throw.
                m_Material = material;
            
        }

        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nName"), LocalizedDescription("descrName"), Order(1)]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material.Name;
             }
        }

        [LocalizedCategory("nGeneral"), LocalizedDisplayName("nDescription"), LocalizedDescription("descrDescription"), Order(2), TypeConverter(typeof(StringValueConverter))]
        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material.Description;
             }
        }

        /// <summary>
        /// HatchPatternConverter turns the hatch string into its grid text; unlike Name and
        /// Description, there is no localized description.
        /// </summary>
        [TypeConverter(typeof(HatchPatternConverter)), LocalizedCategory("nGeneral"), LocalizedDisplayName("nHatch"), Order(3)]
        public string Hatch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                  return m_Material.Hatch;
             }
        }

        /// <summary>
        /// Hidden from the grid, and gives code access to the wrapped material.
        /// </summary>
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
