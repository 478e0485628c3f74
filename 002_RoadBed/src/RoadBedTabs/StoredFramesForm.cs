/*
 * Adds a tab panel host to the road-bed editor and joins its frames to the base stored-frame
 * handling. Enumeration, activation, initialization, commit and the Modified flag each combine the
 * base behaviour with a matching call on the tab host. A loadings change rebuilds the first
 * loadings page found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.TabControls;
using Forms;
using RoadBed.Ui.Loadings;
using RoadBedMenus;

namespace RoadBedTabs
{
	partial class StoredFramesForm : RoadBedMenuExtension
	{
		[Obsolete]
		public StoredFramesForm()
		{
			InitializeComponent();
		}

		public override void Activate()
		{
			base.Activate();

			constructionView.SelectFirstTab();
		}

		/// <summary>
		/// Base frames are yielded before tab-host frames, lazily as the caller iterates.
		/// </summary>
		public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
		{
			foreach (ManagedForm frame in base.GetStoredFrames(match))
				yield return frame;
			foreach (ManagedForm frame in constructionView.EnumerateMatching(match))
				yield return frame;
		}

		public override void ActivateStoredFrame(ManagedForm item)
		{
			base.ActivateStoredFrame(item);

			constructionView.SelectTabContaining(item);
		}

		public override void InitStoredFrames()
		{
			base.InitStoredFrames();

			constructionView.InitializeAll();
		}

		public override bool CommitStoredFrames()
		{
			// Tab controls are validated first. If validation fails, the base commit does not run,
			// so the calculation menu items do nothing.
			return constructionView.ValidateAll() && base.CommitStoredFrames();
		}

		public override bool Modified
		{
			get
			{
				// Reports modified when the base flag is set or any tab control is incomplete.
				return base.Modified || constructionView.HasIncompleteControl();
			}
			set
			{
				base.Modified = value;
				constructionView.PropagateFlag(value);
			}
		}

		protected override void UpdateLoadings()
		{
			base.UpdateLoadings();

			// Takes the first loadings page among the stored frames; nothing happens if there is
			// none.
			LoadingsPage page = GetStoredFrames(frame => frame is LoadingsPage).FirstOrDefault() as LoadingsPage;
			if (page != null)
				page.RebuildLoadings();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		TabPanelHost constructionView;

		private System.ComponentModel.IContainer components = null;
		System.Windows.Forms.TabControl tabControl;

		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.SuspendLayout();

			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "folderBrowser";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(449, 414);
			this.tabControl.TabIndex = 1;

			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Name = "UriFolderBrowser";
			this.ResumeLayout(false);
		}

		private void OnDisposed(object sender, EventArgs e)
		{
			constructionView.Dispose();
			constructionView = null;
		}

		#endregion
	}
}
