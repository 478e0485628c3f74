/*
 * Extends the calculation menu form with a tab host of loading editor frames. Each stored-frame
 * operation runs the base logic first and then the matching step on the host. Frame lookups list
 * the base frames before the host's frames. Commit and the Modified flag combine the state of
 * both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.TabControls;
using Bootstrap;
using Forms;
using LoadingEditors;
using Localization;
using RoadBedMenus4;

namespace Workbench
{
	internal partial class WorkbenchForm : CalculationMenuExtension
	{
		private TabPanelHost _loadingsEditControl;

		private IContainer components;

		private TabControl _loadingsTabControl;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete]
		public WorkbenchForm()
		{
			TypeInitializer.Trigger();
			this.components = null;
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Activate()
		{
			base.Activate();
			// The first tab is selected only after base activation has finished.
			this._loadingsEditControl.SelectFirstTab();
		}

		public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
		{
			// The enumeration is lazy, so the match predicate runs only as callers iterate.
			foreach (ManagedForm frame in base.GetStoredFrames(match))
			{
				yield return frame;
			}
			foreach (ManagedForm loadingFrame in this._loadingsEditControl.EnumerateMatching(match))
			{
				yield return loadingFrame;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ActivateStoredFrame(ManagedForm frame)
		{
			base.ActivateStoredFrame(frame);
			// The base activates the frame, and the host then selects the tab that holds it.
			this._loadingsEditControl.SelectTabContaining(frame);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void InitStoredFrames()
		{
			base.InitStoredFrames();
			this._loadingsEditControl.InitializeAll();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CommitStoredFrames()
		{
			// The && short-circuits: if validation fails, the base commit never runs and false is
			// returned.
			return this._loadingsEditControl.ValidateAll() && base.CommitStoredFrames();
		}

		public override bool Modified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Modified || this._loadingsEditControl.HasIncompleteControl();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Modified = value;
				// Setting false can still read back true while the host reports an incomplete
				// control.
				this._loadingsEditControl.PropagateFlag(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void UpdateLoadings()
		{
			base.UpdateLoadings();
			// Because base frames come first, the first LoadingPage found there wins over any in
			// the host. If none exists, the result is null and nothing reloads.
			LoadingPage loadingPage = this.GetStoredFrames(x => x is LoadingPage).FirstOrDefault<ManagedForm>() as LoadingPage;
			if (loadingPage != null)
			{
				loadingPage.ReloadLoadings();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void UpdateReductionFactors()
		{
			base.UpdateReductionFactors();
			// This calls the base UpdateLoadings, not the override, so only the reduction factors
			// are reloaded on the page.
			base.UpdateLoadings();
			LoadingPage loadingPage = this.GetStoredFrames(x => x is LoadingPage).FirstOrDefault<ManagedForm>() as LoadingPage;
			if (loadingPage != null)
			{
				loadingPage.ReloadReductionFactors();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Child components are disposed only on an explicit dispose, not during finalization.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			if (ResourceLookup.ltx(2964))
			{
				return;
			}
			this._loadingsTabControl = new TabControl();
			base.SuspendLayout();
			this._loadingsTabControl.Dock = DockStyle.Fill;
			this._loadingsTabControl.Location = new Point(0, 0);
			this._loadingsTabControl.Name = ResourceLookup.lty(441936);
			this._loadingsTabControl.SelectedIndex = 0;
			this._loadingsTabControl.Size = new Size(449, 414);
			this._loadingsTabControl.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.Controls.Add(this._loadingsTabControl);
			base.Name = ResourceLookup.lty(441970);
			base.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FormLoadingsExtension_Load(object sender, EventArgs e)
		{
			this._loadingsEditControl.Dispose();
			this._loadingsEditControl = null;
		}
	}
}
