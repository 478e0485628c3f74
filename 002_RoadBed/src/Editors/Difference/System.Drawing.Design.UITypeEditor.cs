/*
 * Returns edit style None, so the property grid shows no drop-down or dialog button for the
 * property.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace Editors.Difference
{
    sealed class NoEditorTypeEditor
        : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            UITypeEditorEditStyle result;

            result = UITypeEditorEditStyle.None;

            return result;
        }
    }
}
