/*
 * Combines the base menu's stored frames with frames held in a tab host and shows them in a tab
 * control that fills the pane. Each override runs the base behaviour and the matching host call.
 * The host is created before the layout is built and is disposed when the pane's Disposed event
 * fires.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Forms;
using RoadBedMenus2;
using App.TabControls;
using Bootstrap;
namespace FrameWindows
{
  internal partial class FrameViewPane : RoadBedMenu
  {
    private TabPanelHost tabHost;
    private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer) null;
    private TabControl tabControl;

    [Obsolete]
    public FrameViewPane()
    {
      TypeInitializer.Trigger();
      // The host is built before InitializeComponent runs, and OnPaneDisposed later sets it to
      // null.
      tabHost = new TabPanelHost(this);
      InitializeComponent();
      this.Disposed += new EventHandler(this.OnPaneDisposed);
    }

    public override void Activate()
    {
      base.Activate();
      tabHost.SelectFirstTab();
    }

    public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
    {
      // Base frames are yielded before the host's frames, and nothing runs until the caller
      // enumerates.
      foreach (ManagedForm baseFrame in this.GetBaseStoredFrames(match))
        yield return baseFrame;
      foreach (ManagedForm storeFrame in this.tabHost.EnumerateMatching(match))
        yield return storeFrame;
    }

    public override void ActivateStoredFrame(ManagedForm frame)
    {
      base.ActivateStoredFrame(frame);
      tabHost.SelectTabContaining(frame);
    }

    public override void InitStoredFrames()
    {
      base.InitStoredFrames();
      tabHost.InitializeAll();
    }

    public override bool CommitStoredFrames()
    {
      // Host validation runs first, and if it returns false the base commit is skipped.
      return tabHost.ValidateAll() && base.CommitStoredFrames();
    }

    public override bool Modified
    {
      get
      {
        // The pane counts as modified if either the base flag is set or the host reports an
        // incomplete control.
        return base.Modified || tabHost.HasIncompleteControl();
      }
      set
      {
        base.Modified = value;
        tabHost.PropagateFlag(value);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      if (Localization.ResourceLookup.ltx(1056))
      {
        this.tabControl = new TabControl();
        this.SuspendLayout();
        this.tabControl.Dock = DockStyle.Fill;
        this.tabControl.Location = new System.Drawing.Point(0, 0);
        this.tabControl.Name = Localization.ResourceLookup.lty(124918);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(449, 414);
        this.tabControl.TabIndex = 1;
        this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add((Control) this.tabControl);
        this.Name = Localization.ResourceLookup.lty(124952);
        this.ResumeLayout(false);
      }
    }

    private void OnPaneDisposed(object sender, EventArgs e)
    {
      this.tabHost.Dispose();
      this.tabHost = (TabPanelHost) null;
    }

    /// <summary>
    /// Gives the GetStoredFrames iterator a plain method through which to call the base
    /// implementation.
    /// </summary>
    private IEnumerable<ManagedForm> GetBaseStoredFrames(Predicate<ManagedForm> match)
    {
      return base.GetStoredFrames(match);
    }
  }
}
