/*
 * A workspace form that adds a tab panel host to the calculation menu and routes its stored-frame
 * operations through both the base menu and the tabs. Lookups, initialization, validation and the
 * modified flag each combine the base result with the tab panels' result, so frames hosted in tabs
 * behave like the menu's own.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Forms;
using Ui.Menus;
using App.TabControls;
using RoadBed.Loadings.Editing;
using Localization;

namespace WorkspaceUi
{
    internal partial class WorkspaceForm : CalculationMenu
    {
        private TabPanelHost tabPanels;

        public WorkspaceForm()
        {
            InitializeComponent();
        }

        protected override void UpdateLoadings()
        {
            base.UpdateLoadings();
            // The loadings page is found through GetStoredFrames, so it may sit in a tab; when
            // none exists, nothing is refreshed.
            var page = GetStoredFrames(frame => frame is LoadingsPage).FirstOrDefault() as LoadingsPage;
            page?.RefreshLoadings();
        }

        protected override void UpdateReductionFactors()
        {
            base.UpdateReductionFactors();
            // Calls the base loading update directly, skipping this class's override, so the page
            // gets only RefreshReductionFactors below.
            base.UpdateLoadings();
            var page = GetStoredFrames(frame => frame is LoadingsPage).FirstOrDefault() as LoadingsPage;
            page?.RefreshReductionFactors();
        }

        public override void Activate()
        {
            base.Activate();
            tabPanels.SelectFirstTab();
        }

        public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
        {
            // Base frames are yielded first, then tab-hosted ones, lazily as the caller
            // enumerates.
            foreach (var frame in base.GetStoredFrames(match))
                yield return frame;

            foreach (var frame in tabPanels.EnumerateMatching(match))
                yield return frame;
        }

        public override void ActivateStoredFrame(ManagedForm frame)
        {
            base.ActivateStoredFrame(frame);
            tabPanels.SelectTabContaining(frame);
        }

        public override void InitStoredFrames()
        {
            base.InitStoredFrames();
            tabPanels.InitializeAll();
        }

        public override bool CommitStoredFrames()
        {
            // Tab validation runs first; if it fails, the base commit is skipped by the
            // short-circuit.
            var result = tabPanels.ValidateAll() && base.CommitStoredFrames();
            return result;
        }

        public override bool Modified
        {
            // Reads as modified when the base flag is set or a tab control is incomplete; the
            // setter passes the value on to the tabs.
            get { return base.Modified || tabPanels.HasIncompleteControl(); } set
            {
                base.Modified = value;
                tabPanels.PropagateFlag(value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private IContainer components;
        private TabControl tabControl;

        /// <summary>
        /// When the ResourceLookup check is false, no controls are built and tabControl stays null.
        /// </summary>
        private void InitializeComponent()
        {
            if (!ResourceLookup.ltx(3372)) return;

            this.tabControl = new System.Windows.Forms.TabControl();
            this.SuspendLayout();

            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = ResourceLookup.lty(492342);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(449, 414);
            this.tabControl.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = ResourceLookup.lty(492376);
            this.ResumeLayout(false);
        }
    }
}
