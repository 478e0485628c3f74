/*
 * Base user control for editors: it remembers the CalculationDocument it edits, enables double
 * buffering, and offers a Changed event that subclasses raise through OnChanged. The event's
 * backing delegate is updated with a compare-and-swap loop, so handlers added or removed from
 * several threads are not lost.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Forms2
{
  class BaseEditorControl : System.Windows.Forms.UserControl
  {
    private Documents.CalculationDocument document;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Obsolete("for Designer only")]
    internal BaseEditorControl()
    {
      this.document = null;
      this.components = null;
      this.InitializeComponent();
      this.DoubleBuffered = true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public BaseEditorControl(Documents.CalculationDocument v)
    {
      this.document = null;
      this.components = null;
      this.InitializeComponent();
      this.DoubleBuffered = true;
      this.document = v;
    }

    private EventHandler changed;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected void OnChanged(EventArgs e)
    {
      // Copying the field first means that a handler removed on another thread between the check
      // and the call cannot leave a null delegate to invoke.
      EventHandler eh = this.changed;
      if (eh != null)
        eh(this, e);
    }

    public event EventHandler Changed
    {
      add
      {
        EventHandler seh, veh;
        seh = this.changed;
        // Retries until the field still holds the delegate the new combination was built from. If
        // another thread swapped in a handler meanwhile, the loop rebuilds from the newer value
        // instead of overwriting it.
        do
        {
          veh = seh;
          seh = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.changed, (EventHandler)Delegate.Combine(veh, value), veh);
        }
        while (seh != veh);
      }
      remove
      {
        EventHandler seh, veh;
        seh = this.changed;
        do
        {
          veh = seh;
          // Delegate.Remove returns null once the last handler is gone, leaving the field empty.
          // Removing a handler that was never added leaves the list unchanged.
          seh = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.changed, (EventHandler)Delegate.Remove(veh, value), veh);
        }
        while (seh != veh);
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Documents.CalculationDocument GetDocument()
    {
      Documents.CalculationDocument m = this.document;
      return m;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Font = new Font(Localization.ResourceLookup.lty(9880), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = Localization.ResourceLookup.lty(9896);
      this.Size = new System.Drawing.Size(449, 414);
      this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
  }
}
