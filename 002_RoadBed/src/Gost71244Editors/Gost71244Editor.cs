/*
 * Opens a modal material picker for a property of the GOST 71244-2024 linked-ground wrapper. The
 * chosen material's name is copied back into the wrapper, and for stone materials so is its
 * Edeform value. Which material kinds the picker offers depends on the wrapper's
 * VisibleStabilizedLayerParams flag. If the property carries a MatrixOptionAttribute, or the
 * instance is another type, no dialog opens and the value comes back unchanged.
 */
namespace Gost71244Editors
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

    internal sealed class Gost71244Editor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A MatrixOptionAttribute on the property turns the picker off.
            bool temple_parameter = context.PropertyDescriptor.Attributes.OfType<MatrixOptionAttribute>().FirstOrDefault() != null;
            RoadBedLinkedGroundGost71244_2024DynamicWrapper dyn_wrapper = context.Instance as RoadBedLinkedGroundGost71244_2024DynamicWrapper;

            if (temple_parameter != true && dyn_wrapper != null)
            {
                CalculationDocument solution = dyn_wrapper.Solution;

                // Both lists come from solution modules looked up by resource keys, and their
                // collections feed the picker.
                var material_list = solution.GetSolution().CreateModule(AppResources.sGost71244_2024RoadBedCalculations_Flexible_Materials_Key);
                var pavement_list = solution.GetSolution().CreateModule(AppResources.sGost71244_2024RoadBedCalculations_Flexible_Pavements_Key);

                Material mtl = null;

                // The filter accepts ground materials when stabilized-layer parameters are
                // visible, and accepts only stone materials otherwise.
                if (MaterialPickerDialog.SelectMaterial(
                     material_list.GetObject<RoadBedCollection<Material>>(),
                     pavement_list.GetObject<RoadBedCollection<Material>>(), (Material m) =>
                     dyn_wrapper.VisibleStabilizedLayerParams ?
                        m is RoadBedNotLinkedGround || m is RoadBedLinkedGround :
                        m is RoadBedStone, ref mtl))
                {
                    // FortifiedE is set only in the stone case, and only if the picked material
                    // really is a RoadBedStone.
                    if (dyn_wrapper.VisibleStabilizedLayerParams == false)
                    {
                        RoadBedStone r_bed = mtl as RoadBedStone;

                        if (r_bed != null)
                        {
                            dyn_wrapper.FortifiedE = r_bed.Edeform;
                        }
                    }
                    dyn_wrapper.FortifiedReason = mtl.Name;
                    // The material name becomes the property value; a cancelled dialog falls
                    // through and returns the old value.
                    return mtl.Name;
                }
            }
            return value;
        }
    }
}
