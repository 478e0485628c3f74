/*
 * Opens GroundLinkDialog as a modal editor for a double[,] property and tells it whether the
 * property carries MatrixOptionAttribute.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing.Design;
using Attributes.Matrix;
using RoadBed.Dialogs.GroundLinks;

namespace Editors.MatrixDialog
{
    sealed class DoubleMatrixDialogEditor
        : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            UITypeEditorEditStyle result;
            // Modal makes the grid show a button that calls EditValue.
            result = UITypeEditorEditStyle.Modal;

            return result;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            bool hasOption;
            hasOption = context.PropertyDescriptor.Attributes.OfType<MatrixOptionAttribute>().FirstOrDefault() != null;

            {
                double[,] matrix;
                // value must be a double[,] or null; any other type makes the cast throw.
                matrix = (double[,])value;
                GroundLinkDialog.Edit(matrix, hasOption);

                {
                    object result;
                    // The same array object is returned, so only changes the dialog makes in place
                    // on that array are kept.
                    result = value;

                    return result;
                }
            }
        }
    }
}
