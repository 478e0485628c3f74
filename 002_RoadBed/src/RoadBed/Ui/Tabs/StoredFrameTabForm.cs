/*
 * Extends the RoadBed menu frame with a loadings tab panel, so that each stored-frame operation
 * covers both the base frames and the frames in that panel. Enumeration yields the base matches
 * first and then the panel matches. Activation and initialization run the base call first and then
 * forward to the panel. Validation checks the panel before the base commit, and the Modified flag
 * combines both sides. UpdateLoadings uses the combined enumeration to find a loading editor to
 * refresh.
 */
using System; 
using System.Linq;
using System.Collections.Generic;
using Forms;
using Menus;
using App.TabControls;
using LoadingEditor;

namespace RoadBed.Ui.Tabs
{
	/// <summary>
	/// Frame with tab pages that holds stored frames
	/// </summary>
	internal partial class StoredFrameTabForm : RoadBedMenuExtension
	{
		private TabPanelHost _loadingsPage;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl _tabControl;

		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		[Obsolete]
		public StoredFrameTabForm()
		{
			InitializeComponent();
		}
		#endregion

		#region Public members

		public override void Activate()
		{
			base.Activate();

			_loadingsPage.SelectFirstTab();
		}

		/// <summary>
		/// Use this method to iterate over the contained frames
		/// </summary>
        /// <param name="match">Predicate to check if frame is match or not</param>
		/// <returns>Custom tab pages</returns>
		public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
		{
            // This is a lazy iterator: nothing runs until the caller enumerates it, and all base
            // results come before any panel result.
            foreach (var item in base.GetStoredFrames(match))
                yield return item;

            foreach (var item in _loadingsPage.EnumerateMatching(match))
                yield return item;
		}

		public override void ActivateStoredFrame(ManagedForm frame)
		{
			base.ActivateStoredFrame(frame);

            _loadingsPage.SelectTabContaining(frame);

		}

		public override void InitStoredFrames()
		{
			base.InitStoredFrames();

			_loadingsPage.InitializeAll();
		}

		public override bool CommitStoredFrames()
		{
			// The panel is validated first; because && short-circuits, a failed validation skips
			// the base commit and returns false.
			return _loadingsPage.ValidateAll() && base.CommitStoredFrames();
		}

		public override bool Modified 
		{
			// Reads true when either the base flag is set or the panel has an incomplete control,
			// so setting false does not guarantee a false read.
			get { return base.Modified || _loadingsPage.HasIncompleteControl(); }
			set { base.Modified = value; _loadingsPage.PropagateFlag(value); }
		}

#endregion

        protected override void UpdateLoadings()
        {
            base.UpdateLoadings();
            // Only the first matching frame is refreshed; when none exists, FirstOrDefault yields
            // null and the refresh is skipped.
            var page = GetStoredFrames(k => k is LoadingEditorControl).FirstOrDefault() as LoadingEditorControl;
            if (page != null)
                page.RefreshLoadings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Private members

		private void InitializeComponent()
		{
            _tabControl = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.Location = new System.Drawing.Point(0, 0);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(449, 414);
            this._tabControl.TabIndex = 1;
            // 
            // StoredFrameTabForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tabControl);
            this.Name = "RoadBedFrameControl";
            this.ResumeLayout(false);
		}

		private void KillCalcControl(object sender, EventArgs e)
		{
			_loadingsPage.Dispose();
			_loadingsPage = null;
		}
#endregion

	}
}
