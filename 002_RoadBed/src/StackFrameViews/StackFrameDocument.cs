/*
 * Merges the frames held by its base menu handler with those kept in a tab panel host. Lookup
 * returns base frames, then tab frames, and activating a frame also selects the tab that holds it.
 * Saving requires the tab panels to validate before the base commit runs. The modified state
 * combines both sources, a new value is pushed into the tab panels, and a loadings update
 * refreshes the first frame of the loading-editor page type.
 */
namespace StackFrameViews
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
    using RoadBedMenus5;

    internal partial class StackFrameDocument : RoadBedMenuHandler
    {
        private TabPanelHost tabPanelHost;
        private IContainer components;
        private TabControl tabControl;

        [Obsolete]
        public StackFrameDocument()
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
            // Deferred execution means the host is enumerated only once the base results are
            // exhausted.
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
            // The base commit runs only when ValidateAll returns true; otherwise the method
            // returns false and the base is left uncommitted.
            return tabPanelHost.ValidateAll() && base.CommitStoredFrames();
        }

        public override bool Modified
        {
            get
            {
                return base.Modified || tabPanelHost.HasIncompleteControl();
            }
            set
            {
                base.Modified = value;
                // The base flag is set before the same value is propagated to the tab panels.
                tabPanelHost.PropagateFlag(value);
            }
        }

        protected override void UpdateLoadings()
        {
            base.UpdateLoadings();
            // FirstOrDefault ends the lazy enumeration at the first match, so a base frame wins
            // over a tab frame; a null result skips the refresh.
            cn.LoadingEditorPage page = GetStoredFrames(frame => frame is cn.LoadingEditorPage).FirstOrDefault() as cn.LoadingEditorPage;
            if (page != null)
            {
                page.RefreshLoadings();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and it is non-null, before the
            // base cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            if (ResourceLookup.IsSet(1372))
            {
                tabControl = new TabControl();
                this.SuspendLayout();
                tabControl.Dock = DockStyle.Fill;
                tabControl.Location = new Point(0, 0);
                tabControl.Name = ResourceLookup.GetString(194598);
                tabControl.SelectedIndex = 0;
                tabControl.Size = new Size(449, 414);
                tabControl.TabIndex = 1;
                this.AutoScaleDimensions = new SizeF(7f, 16f);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Controls.Add(tabControl);
                this.Name = ResourceLookup.GetString(194632);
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
