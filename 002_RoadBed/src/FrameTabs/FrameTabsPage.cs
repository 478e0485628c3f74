/*
 * Menu plugin page that joins its base class's stored-frame handling with a hosted tab panel. Most
 * lifecycle overrides run the base step first and then forward the same step to tabHost. Commit
 * reverses this and validates the tabs before the base commit. Modified merges both sources.
 * UpdateLoadings searches the combined frames for a loadings editor to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.TabControls;
using Forms;
using LoadingEditors2;
using Localization;
using RoadBed.Menus;

namespace FrameTabs
{
    partial class FrameTabsPage : RoadBedMenuPlugin
    {
        TabPanelHost tabHost;

        [Obsolete]
        public FrameTabsPage()
        {
            components = null;

            InitializeComponent();
        }

        public override void Activate()
        {
            base.Activate();
            tabHost.SelectFirstTab();
        }

        public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
        {
            // Lazily yields base frames before tab frames, so a caller taking the first match gets
            // a base frame ahead of a tab one.
            foreach (var frame in base.GetStoredFrames(match))
                yield return frame;

            foreach (var frame in tabHost.EnumerateMatching(match))
                yield return frame;
        }

        public override void ActivateStoredFrame(ManagedForm a)
        {
            base.ActivateStoredFrame(a);
            tabHost.SelectTabContaining(a);
        }

        public override void InitStoredFrames()
        {
            base.InitStoredFrames();
            tabHost.InitializeAll();
        }

        public override bool CommitStoredFrames()
        {
            // Short-circuits: if any tab fails validation, the base commit never runs and false is
            // returned.
            return tabHost.ValidateAll() && base.CommitStoredFrames();
        }

        public override bool Modified
        {
            // Setting false can still read back true while a tab control is incomplete.
            get { return base.Modified || tabHost.HasIncompleteControl(); }
            set { base.Modified = value; tabHost.PropagateFlag(value); }
        }

        protected override void UpdateLoadings()
        {
            base.UpdateLoadings();

            // IsAppropriated already filters by type, so the cast yields null only when no editor
            // is found.
            var zernenie = GetStoredFrames(IsAppropriated).FirstOrDefault() as LoadingsEditor;
            if (zernenie != null)
                zernenie.RefreshLoadings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            if (ResourceLookup.ltx(1816))
            {
                tabControl = new System.Windows.Forms.TabControl();
                this.SuspendLayout();
                // 
                // tabControl
                // 
                this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tabControl.Location = new System.Drawing.Point(0, 0);
                this.tabControl.Name = ResourceLookup.lty(253096);
                this.tabControl.SelectedIndex = 0;
                this.tabControl.Size = new System.Drawing.Size(449, 414);
                this.tabControl.TabIndex = 1;
                // 
                // FrameTabsPage
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.tabControl);
                this.Name = ResourceLookup.lty(253130);
                this.ResumeLayout(false);
            }
        }

        private void list(object sender, System.EventArgs e)
        {
            // Disposes the tab host and clears the field so the disposed instance is not reused.
            tabHost.Dispose();
            tabHost = null;
        }

        private System.Windows.Forms.TabControl tabControl;
        private System.ComponentModel.IContainer components;


        private static bool IsAppropriated(ManagedForm a)
        {
            return a is LoadingsEditor;
        }
    }
}
