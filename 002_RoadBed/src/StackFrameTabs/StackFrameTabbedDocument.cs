/*
 * Extends a menu extension with a tab panel host, so each stored-frame operation runs the base
 * step and then the matching tab-panel step. Enumeration yields base frames before tab frames, and
 * activating a frame also selects its tab. Commit validates the tab panels first and commits the
 * base only if that passes. Modified is true when either side reports it, setting it pushes the
 * value to the tab panels, and a loadings update refreshes the first loading editor found.
 */
namespace StackFrameTabs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using App.TabControls;
    using Forms;
    using Localization;
    using LoadingsEditors;
    using RoadBedMenus3;

    internal partial class StackFrameTabbedDocument : RoadBedMenuExtension
    {
        private TabPanelHost tabPanelHost;
        private IContainer components;
        private TabControl tabControl;

        [Obsolete]
        public StackFrameTabbedDocument()
        {
            components = null;
            InitializeComponent();
        }

        public override void Activate()
        {
            base.Activate();
            tabPanelHost.SelectFirstTab();
        }

        public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
        {
            foreach (ManagedForm frame in base.GetStoredFrames(match))
            {
                yield return frame;
            }
            // Iteration is lazy, so tab-hosted frames are reached only after every base frame has
            // been consumed; a caller that stops early never enumerates the host.
            foreach (ManagedForm frame in tabPanelHost.EnumerateMatching(match))
            {
                yield return frame;
            }
        }

        public override void ActivateStoredFrame(ManagedForm frame)
        {
            base.ActivateStoredFrame(frame);
            tabPanelHost.SelectTabContaining(frame);
        }

        public override void InitStoredFrames()
        {
            base.InitStoredFrames();
            tabPanelHost.InitializeAll();
        }

        public override bool CommitStoredFrames()
        {
            // The && short-circuits: if tab validation returns false, the base commit is skipped
            // and false is returned.
            return tabPanelHost.ValidateAll() && base.CommitStoredFrames();
        }

        public override bool Modified
        {
            get
            {
                // The host is asked about incomplete controls only when the base reports
                // unmodified.
                return base.Modified || tabPanelHost.HasIncompleteControl();
            }
            set
            {
                base.Modified = value;
                tabPanelHost.PropagateFlag(value);
            }
        }

        protected override void UpdateLoadings()
        {
            base.UpdateLoadings();
            // Because GetStoredFrames is lazy, FirstOrDefault stops at the first editor and checks
            // base frames before tab frames; the as-cast yields null when none exists, and then no
            // refresh happens.
            LoadingEditor2 editor = GetStoredFrames(frame => frame is LoadingEditor2).FirstOrDefault() as LoadingEditor2;
            if (editor != null)
            {
                editor.RefreshLoadings();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on the explicit disposing path, and only when it is
            // non-null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            if (!ResourceLookup.IsSet(1380))
            {
                tabControl = new TabControl();
                this.SuspendLayout();
                tabControl.Dock = DockStyle.Fill;
                tabControl.Location = new Point(0, 0);
                tabControl.Name = ResourceLookup.GetString(194674);
                tabControl.SelectedIndex = 0;
                tabControl.Size = new Size(449, 414);
                tabControl.TabIndex = 1;
                this.AutoScaleDimensions = new SizeF(7f, 16f);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Controls.Add(tabControl);
                this.Name = ResourceLookup.GetString(194708);
                this.ResumeLayout(false);
            }
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            tabPanelHost.Dispose();
            tabPanelHost = null;
        }
    }
}
