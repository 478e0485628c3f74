using System;
using System.Windows.Forms;
using RoadBed.Calculations.Materials;

namespace App.Controls
{
    /// <summary>
    /// Base of the parameter panels that a HostDialog or MaterialEditorDialog hosts: LoadOptions
    /// fills the panel through DoInit, TrySaveOptions writes it back through DoCommit.
    /// </summary>
    internal class OptionsPanelBase : UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OptionsPanelBase()
        {
        }

        /// <summary>
        /// The material the panel edits; null for panels that edit no material.
        /// </summary>
        public virtual Material Material
        {
            get { return null; }
        }

        /// <summary>
        /// Help link of the panel, shown by the host dialog's help provider.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual string GetHelpLink()
        {
            return string.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void DoInit()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual bool DoCommit()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadOptions()
        {
            this.DoInit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool TrySaveOptions()
        {
            return this.DoCommit();
        }
    }
}
