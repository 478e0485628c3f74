/*
 * Edits a three-dimensional double array in a modal values dialog, and tells the dialog whether
 * the property carries a MatrixOptionAttribute.
 */
namespace GridEditors
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Linq;
    using Attributes.Matrix;
    using FoundationDialogs;

    internal sealed class GridArrayEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            bool temple_parameter = context.PropertyDescriptor.Attributes.OfType<MatrixOptionAttribute>().FirstOrDefault() != null;
            // The cast throws if the property value is not a double[,,].
            FoundationValuesDialog.EditValues((double[,,])value, temple_parameter);

            // The same array reference is returned, so the dialog's changes take effect only by
            // changing the array in place.
            return value;
        }
    }
}
