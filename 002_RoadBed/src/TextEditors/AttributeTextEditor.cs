/*
 * Edits a string property in a modal text dialog and returns the text the dialog leaves in its ref
 * argument. The dialog is also told whether the property carries a MatrixOptionAttribute.
 */
namespace TextEditors
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Linq;
    using Attributes.Matrix;
    using RoadBed.Ui.TextDialogs;

    internal sealed class AttributeTextEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // This flag only reports whether a MatrixOptionAttribute is present on the property.
            bool visibleStabilizedLayerParams = context.PropertyDescriptor.Attributes.OfType<MatrixOptionAttribute>().FirstOrDefault() != null;
            string result = (string)value;

            TextEditDialog.ShowTextDialog(visibleStabilizedLayerParams, ref result);
            // The result starts as the current value, so if the dialog leaves it unchanged, the
            // old text comes back.
            return result;
        }
    }
}
