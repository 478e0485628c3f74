/*
 * Opens a modal grid dialog for a double[,] property in the property grid, read-only when the
 * property carries a MatrixOptionAttribute.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using Attributes.Matrix;
using GridEditors2;

namespace TypeEditors
{
    class DoubleMatrixEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The mere presence of a MatrixOptionAttribute, whatever its settings, makes the
            // dialog read-only.
            bool nIsReadOnly = context.PropertyDescriptor.Attributes.OfType<MatrixOptionAttribute>().FirstOrDefault() != null;
            ValueGridDialog.EditValues((double[,])value, nIsReadOnly);
            // The array passed in is handed back, so any edit has to be made to its elements in
            // place.
            return value;
        }
    }
}
