/*
 * Base editor control bound to a CalculationDocument. Its virtual members supply do-nothing
 * defaults for stored frames, activation and modification state, which derived editors override.
 * Its only real logic prunes menus: PrepareMenu drops each drop-down entry whose string Tag
 * matches a given name. ComparisonDocument.CreateEditor returns a CalculationTabs typed as this
 * class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Editors3
{
    internal class StoredFrameEditor : Forms2.BaseEditorControl
    {

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete("for Designer only")]
        internal StoredFrameEditor()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StoredFrameEditor( Documents.CalculationDocument value)
            : base(value)
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void PrepareMenu( string tagName, ToolStripMenuItem menu)
        {
            // When the flag returned by ltx(236) is set, the menu is left as it is.
            if ( Localization.ResourceLookup.ltx( 236))
                return;

            // Walking from the end keeps RemoveAt from shifting items not yet visited. For
            // example, with four items where 1 and 2 match, index 2 is removed first, then index
            // 1, and index 0 is untouched.
            for ( int i = menu.DropDownItems.Count - 1; i >= 0 ; --i )
            {
                ToolStripItem subItem = menu.DropDownItems[ i ];

                // Items with no Tag or a non-string Tag are skipped. The name match ignores case
                // using invariant culture rules.
                if ( subItem.Tag is string )
                    if ( ((string)subItem.Tag).Equals( tagName, System.StringComparison.InvariantCultureIgnoreCase ) )
                    {
                        menu.DropDownItems.RemoveAt( i );
                    }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual IEnumerable<Forms.ManagedForm> GetStoredFrames( Predicate<Forms.ManagedForm> match)
        {
            // The default yields no frames, whatever the predicate.
            yield break;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void ActivateStoredFrame( Forms.ManagedForm frame)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Activate()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void InitStoredFrames()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool CommitStoredFrames()
        {
            // The default commit reports success and has nothing to store.
            return true;
        }

        public virtual bool Modified
        {
            // By default the editor never reports changes, and setting the value has no effect.
            get
            {
                return false;
            }

            set
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose( bool disposing )
        {
            if ( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = Localization.ResourceLookup.lty( 9932);
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
    }
}
