/*
 * Opens a modal material picker for a property of the linked-ground wrapper and writes the chosen
 * material back into it. The wrapper's VisibleStabilizedLayerParams flag selects whether ground
 * materials or stone materials are offered. The name is always copied, and for a stone material
 * its Edeflect value is copied too. If the property carries a MatrixOptionAttribute, or the
 * instance is another type, the value comes back unchanged.
 */
namespace StabilizedLayerEditors
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Linq;
    using Attributes.Matrix;
    using Documents;
    using MaterialPicker;
    using RoadBed.Calculations.Materials;
    using RoadBed.Properties;
    using RoadBed.Wrappers;
    using RoadBed.FoundationClasses;
    using Elvora.Dwg;

    internal sealed class StabilizedLayerEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A MatrixOptionAttribute on the property turns the picker off.
            bool temple_parameter = context.PropertyDescriptor.Attributes.OfType<MatrixOptionAttribute>().FirstOrDefault() != null;
            RoadBedLinkedGroundDynamicWrapper dyn_wrapper = context.Instance as RoadBedLinkedGroundDynamicWrapper;

            if (temple_parameter != true && dyn_wrapper != null)
            {
                CalculationDocument solution = dyn_wrapper.Solution;

                // The lists come from the flexible road-bed modules of the solution, looked up by
                // resource keys.
                var material_list = solution.GetSolution().CreateModule(AppResources.sFlexibleRoadBedCalculations_Flexible_Materials_Key);
                var pavement_list = solution.GetSolution().CreateModule(AppResources.sFlexibleRoadBedCalculations_Flexible_Pavements_Key);

                Material mtl = null;

                if (MaterialPickerDialog.SelectMaterial(
                     material_list.GetObject<RoadBedCollection<Material>>(),
                     pavement_list.GetObject<RoadBedCollection<Material>>(), (Material m) =>
                     dyn_wrapper.VisibleStabilizedLayerParams ?
                        m is RoadBedNotLinkedGround || m is RoadBedLinkedGround :
                        m is RoadBedStone, ref mtl))
                {
                    // FortifiedE is set only when stone was offered and the picked material really
                    // is a RoadBedStone.
                    if (dyn_wrapper.VisibleStabilizedLayerParams == false)
                    {
                        RoadBedStone r_bed = mtl as RoadBedStone;

                        if (r_bed != null)
                        {
                            dyn_wrapper.FortifiedE = r_bed.Edeflect;
                        }
                    }
                    dyn_wrapper.FortifiedReason = mtl.Name;
                    // The name becomes the property value; a cancelled dialog falls through and
                    // returns the old value.
                    return mtl.Name;
                }
            }
            return value;
        }
    }
}
