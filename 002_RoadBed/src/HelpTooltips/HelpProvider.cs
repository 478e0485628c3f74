/*
 * Adds HelpTitle, HelpDescription and HelpLink properties to controls and tool strip items, then
 * shows a delayed tooltip and opens a help target on F1. Each component with a value gets a
 * three-slot string array and hooked mouse events; clearing all three slots unhooks the events and
 * drops the entry. A hover starts a timer whose tick shows a ToolTipForm near the cursor, and
 * leaving, clicking or scrolling closes it. Mouse enter stores the resolved link in a static field
 * under a static lock. The key filter registered once in the static constructor reads that field
 * when F1 is pressed.
 */
namespace HelpTooltips
{
    using App.Preferences;
    using RoadBed.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// These attributes tell the designer to offer the three properties on every extendable
    /// component; per the IExtenderProvider convention they are backed by the matching GetHelpX and
    /// SetHelpX methods below.
    /// </summary>
    [ProvideProperty("HelpTitle", typeof(Component)), ProvideProperty("HelpLink", typeof(Component)), ProvideProperty("HelpDescription", typeof(Component))]
    internal sealed class HelpProvider : Component, IExtenderProvider
    {
        /// <summary>
        /// Pixels added to both cursor coordinates, so the tooltip's top-left corner sits just
        /// below and right of the pointer.
        /// </summary>
        private const int CursorOffset = 5;
        private const int TitleIndex = 0;
        private const int DescriptionIndex = 1;
        private const int LinkIndex = 2;
        /// <summary>
        /// Shared by every HelpProvider instance and the key filter, and always read or written
        /// under syncRoot; null means no component is under the pointer, so F1 opens the data
        /// folder itself.
        /// </summary>
        private static string currentHelpLink = string.Empty;
        private static readonly object syncRoot = new object();
        private static bool tooltipsEnabled;
        private static int tooltipDelay;
        /// <summary>
        /// Maps each component to its title, description and link, indexed by TitleIndex,
        /// DescriptionIndex and LinkIndex.
        /// </summary>
        private Dictionary<Component, string[]> entries;
        /// <summary>
        /// The tooltipsEnabled value last pushed to tool strip owners, so GetEntry can tell when
        /// the static flag has changed since then.
        /// </summary>
        private bool appliedTooltipsEnabled;
        private System.Windows.Forms.Timer timer;
        private ToolTipForm tooltipForm;
        private string basePath;
        /// <summary>
        /// Runs once for the type before first use; 800 is the timer interval in milliseconds, and
        /// the key filter is added to the application's message loop only here.
        /// </summary>
        static HelpProvider()
        {
            tooltipsEnabled = true;
            tooltipDelay = 800;
            Application.AddMessageFilter(new HelpKeyFilter());
        }

        /// <summary>
        /// Null or empty links come back as they are; a leading '^' is removed and the rest used
        /// unprefixed; any other link gets basePath in front. With basePath "help\", "a.htm" gives
        /// "help\a.htm" and "^a.htm" gives "a.htm".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ResolveLink(string link) => 
            (((link != null) && (link.Length > 0)) ? (!link[0].Equals('^') ? (this.basePath + link) : link.Remove(0, 1)) : link);

        /// <summary>
        /// Stops and disposes any pending timer before hiding the form, so a queued tick can't
        /// build a new form after the close; callers hold the instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseTooltip()
        {
            if (this.timer != null)
            {
                this.timer.Stop();
                this.timer.Dispose();
                this.timer = null;
            }
            if (this.tooltipForm != null)
            {
                this.tooltipForm.Hide();
                this.tooltipForm.Dispose();
                this.tooltipForm = null;
            }
        }

        /// <summary>
        /// Each lookup first checks whether the static enable flag has moved since it was last
        /// applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetEntry(Component component, int index)
        {
            // When the flag changed, every registered tool strip item's owner gets
            // ShowItemToolTips set to the opposite of it, so the built-in tool strip tips are
            // shown only while these tooltips are off.
            if (this.appliedTooltipsEnabled != tooltipsEnabled)
            {
                this.appliedTooltipsEnabled = tooltipsEnabled;
                foreach (KeyValuePair<Component, string[]> pair in this.entries)
                {
                    if (pair.Key is ToolStripItem item)
                    {
                        if (item.Owner != null)
                        {
                            item.Owner.ShowItemToolTips = !this.appliedTooltipsEnabled;
                        }
                    }
                }
            }
            // Components with no entry read as string.Empty, never null, so callers can use the
            // result directly.
            return (this.entries.TryGetValue(component, out string[] strArray) ? strArray[index] : string.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetEntry(Component component, string value, int index)
        {
            // Existing entries are updated in place; a new entry is made only for a non-empty
            // value, so clearing a property that was never set changes nothing.
            string[] strArray;
            if (this.entries.TryGetValue(component, out strArray))
            {
                strArray[index] = value;
                // j starts at the slot count and drops by one per non-empty slot, leaving the
                // number of empty slots; j equal to Length means all three are now empty. For
                // example, with title "A" and link "x" set, clearing the link leaves j at 2 of 3,
                // so the entry stays.
                int j = strArray.Length;
                for (int i = 0; i < strArray.Length; i++)
                {
                    if ((strArray[i] != null) && (strArray[i].Length > 0))
                    {
                        j--;
                    }
                }
                if (j == strArray.Length)
                {
                    // Once every slot is empty the handlers added below are removed, so the
                    // component no longer raises tooltips or sets the help link.
                    if (component is Control control)
                    {
                        control.MouseEnter -= new EventHandler(this.OnMouseEnter);
                        control.MouseHover -= new EventHandler(this.OnMouseHover);
                        control.MouseLeave -= new EventHandler(this.OnMouseLeave);
                        control.MouseDown -= new MouseEventHandler(this.OnMouseDown);
                        control.MouseWheel -= new MouseEventHandler(this.OnMouseWheel);
                    }
                    else if (component is ToolStripItem item)
                    {
                        // Uses the same rule as GetEntry for the built-in tool strip tips before
                        // the item is dropped.
                        if (item.Owner != null)
                        {
                            item.Owner.ShowItemToolTips = !this.appliedTooltipsEnabled;
                        }
                        item.MouseEnter -= new EventHandler(this.OnMouseEnter);
                        item.MouseHover -= new EventHandler(this.OnMouseHover);
                        item.MouseLeave -= new EventHandler(this.OnMouseLeave);
                        item.MouseDown -= new MouseEventHandler(this.OnMouseDown);
                    }
                    // Removing the entry makes HasHelpEntry false and GetEntry return empty
                    // strings again.
                    this.entries.Remove(component);
                }
            }
            else if (!string.IsNullOrEmpty(value))
            {
                // Unset slots start as empty strings rather than null, which keeps GetEntry's
                // results and the empty-slot count in SetEntry consistent.
                strArray = new string[] { string.Empty, string.Empty, string.Empty };
                strArray[index] = value;
                // Handlers are attached only here, when the first value arrives, so each component
                // is hooked once however many of the three properties are set.
                if (component is Control control2)
                {
                    control2.MouseEnter += new EventHandler(this.OnMouseEnter);
                    control2.MouseHover += new EventHandler(this.OnMouseHover);
                    control2.MouseLeave += new EventHandler(this.OnMouseLeave);
                    control2.MouseDown += new MouseEventHandler(this.OnMouseDown);
                    control2.MouseWheel += new MouseEventHandler(this.OnMouseWheel);
                }
                else if (component is ToolStripItem item2)
                {
                    item2.MouseEnter += new EventHandler(this.OnMouseEnter);
                    item2.MouseHover += new EventHandler(this.OnMouseHover);
                    item2.MouseLeave += new EventHandler(this.OnMouseLeave);
                    item2.MouseDown += new MouseEventHandler(this.OnMouseDown);
                }
                this.entries[component] = strArray;
            }
        }

        /// <summary>
        /// Scrolling under an open tooltip closes it and clears the shared help link.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            Component component = sender as Component;
            if (this.CanExtend(sender) && (null != component))
            {
                this.HideTooltip();
            }
        }

        /// <summary>
        /// A click closes the tooltip at once; it does not reopen until the next hover event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            Component component = sender as Component;
            if (this.CanExtend(sender) && (null != component))
            {
                this.HideTooltip();
            }
        }

        /// <summary>
        /// Records which link F1 should open while the pointer is over this component. A component
        /// with no link stores string.Empty rather than null, because ResolveLink returns empty
        /// input unchanged; F1 then opens DataFolder with nothing appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseEnter(object sender, EventArgs e)
        {
            Component component = sender as Component;
            if (this.CanExtend(sender) && (null != component))
            {
                object syncRoot = HelpProvider.syncRoot;
                Monitor.Enter(syncRoot);
                try
                {
                    HelpProvider.currentHelpLink = this.ResolveLink(this.GetHelpLink(component));
                }
                finally
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Leaving the component closes its tooltip; HideTooltip also resets the shared link to
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseLeave(object sender, EventArgs e)
        {
            Component component = sender as Component;
            if (this.CanExtend(sender) && (null != component))
            {
                this.HideTooltip();
            }
        }

        /// <summary>
        /// Builds a fresh tooltip for each hover, closing any earlier one first so only one timer
        /// and form exist per provider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseHover(object sender, EventArgs e)
        {
            Component component = sender as Component;
            if (this.CanExtend(sender) && (null != component))
            {
                // The position is taken now, at hover time, so the tooltip appears where the hover
                // happened even if the pointer moves before the tick.
                Point location = Cursor.Position;
                lock (this)
                {
                    this.CloseTooltip();
                }
                if (HelpProvider.TooltipsEnabled)
                {
                    lock (this)
                    {
                        // A delay of zero or less creates no timer, so no tooltip appears from
                        // hovering.
                        if (HelpProvider.TooltipDelay > 0)
                        {
                            this.timer = new System.Windows.Forms.Timer {
                                Interval = HelpProvider.TooltipDelay
                            };
                            // Starting before Tick is attached works because a Windows Forms timer
                            // raises Tick through the message loop on this thread, which can't run
                            // until this handler returns.
                            this.timer.Start();
                            System.Windows.Forms.Timer timer = this.timer;
                            // The tick shows the form once and stops the timer; the stopped timer
                            // is disposed by the next CloseTooltip. Title and description are read
                            // at tick time, so edits made during the delay are shown.
                            timer.Tick += (s, evnt) => {
                                lock (this)
                                {
                                    this.tooltipForm = new ToolTipForm {
                                        ShowLinkText = true,
                                        Title = this.GetHelpTitle(component),
                                        Content = this.GetHelpDescription(component)
                                    };
                                    this.tooltipForm.Location = new Point(location.X + CursorOffset, location.Y + CursorOffset);
                                    this.tooltipForm.Show();
                                    this.timer.Stop();
                                }
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prefix ResolveLink adds to links that don't start with '^'; it starts as string.Empty.
        /// </summary>
        public string BasePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.basePath;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this.basePath = value;
        }

        /// <summary>
        /// Opens the component's help target as DataFolder plus the resolved link; any exception
        /// from Process.Start, such as a missing target, is caught and ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenHelpLink(Component component)
        {
            try
            {
                Process.Start(UserPreferences.Instance.DataFolder + this.ResolveLink(this.GetHelpLink(component)));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Global switch shared by all providers; each provider applies a change to tool strip
        /// owners on its next GetEntry call.
        /// </summary>
        public static bool TooltipsEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                HelpProvider.tooltipsEnabled;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                HelpProvider.tooltipsEnabled = value;
        }

        /// <summary>
        /// Hover delay in milliseconds for every provider; values of zero or less turn off hover
        /// and ShowTooltip popups.
        /// </summary>
        public static int TooltipDelay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                HelpProvider.tooltipDelay;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                HelpProvider.tooltipDelay = value;
        }

        /// <summary>
        /// Shows caller-supplied text after the same delay as a hover, without the link line and
        /// without checking TooltipsEnabled. Calling HideTooltip first also clears the shared help
        /// link.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowTooltip(string title, string content)
        {
            this.HideTooltip();
            Point location = Cursor.Position;
            lock (this)
            {
                if (HelpProvider.tooltipDelay > 0)
                {
                    this.timer = new System.Windows.Forms.Timer {
                        Interval = HelpProvider.tooltipDelay
                    };
                    this.timer.Start();
                    this.timer.Tick += (s, evnt) => {
                        lock (this)
                        {
                            this.tooltipForm = new ToolTipForm {
                                ShowLinkText = false,
                                Title = title,
                                Content = content
                            };
                            this.tooltipForm.Location = new Point(location.X + CursorOffset, location.Y + CursorOffset);
                            this.tooltipForm.Show();
                            this.timer.Stop();
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Closes any tooltip under the instance lock, then clears the shared link under the static
        /// lock; taking the two locks one after the other means neither is held while waiting for
        /// the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideTooltip()
        {
            lock (this)
            {
                this.CloseTooltip();
            }
            object syncRoot = HelpProvider.syncRoot;
            Monitor.Enter(syncRoot);
            try
            {
                HelpProvider.currentHelpLink = null;
            }
            finally
            {
                Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Limits the extender properties and the mouse handlers to Control and ToolStripItem
        /// instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanExtend(object extendee) => 
            ((extendee is Control) || (extendee is ToolStripItem));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasHelpEntry(Component component) => 
            this.entries.ContainsKey(component);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHelpDescription(Component component, string value)
        {
            this.SetEntry(component, value, DescriptionIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetHelpDescription(Component component) => 
            this.GetEntry(component, DescriptionIndex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHelpLink(Component component, string value)
        {
            this.SetEntry(component, value, LinkIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetHelpLink(Component component) => 
            this.GetEntry(component, LinkIndex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHelpTitle(Component component, string value)
        {
            this.SetEntry(component, value, TitleIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetHelpTitle(Component component) => 
            this.GetEntry(component, TitleIndex);

        /// <summary>
        /// Only a disposing call closes the tooltip; the event handlers hooked in SetEntry are left
        /// in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (this)
                {
                    this.CloseTooltip();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Copies the current static flag, so GetEntry doesn't update tool strip owners until the
        /// flag changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HelpProvider()
        {
            this.entries = new Dictionary<Component, string[]>();
            this.appliedTooltipsEnabled = tooltipsEnabled;
            this.timer = null;
            this.tooltipForm = null;
            this.basePath = string.Empty;
        }

        /// <summary>
        /// Window that draws the tooltip. It never takes focus, sizes itself from its text in
        /// OnLayout, and clips itself to the outline path.
        /// </summary>
        private sealed class ToolTipForm : Form
        {
            /// <summary>
            /// Class-style bit for a drop shadow; CreateParams ORs in the same 0x20000 value.
            /// </summary>
            private const int CsDropShadow = 0x20000;
            /// <summary>
            /// Layout code uses the literals 5, 10, 12 and 600 rather than these names; they match
            /// Margin, Spacing, LinkSpacing and MaxTitleWidth.
            /// </summary>
            private const int Margin = 5;
            private const int Spacing = 10;
            private const int LinkSpacing = 12;
            private const int MaxTitleWidth = 600;
            private StringFormat titleFormat;
            private StringFormat contentFormat;
            private string title;
            private string content;
            private bool showLinkText;

            /// <summary>
            /// Measures the window, title, content and link sizes with one bold font, so OnLayout
            /// and DrawText use the same numbers.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void MeasureLayout(Graphics graphics, out Size totalSize, out Size titleSize, out Size contentSize, out Size linkSize)
            {
                using (Font font = new Font(this.Font, FontStyle.Bold))
                {
                    linkSize = graphics.MeasureString(Resources.sToolTipPressF1, font, 600, this.titleFormat).ToSize();
                    // With no title and no content only the link text is shown: window = link
                    // width + 30, link height + 10.
                    if (string.IsNullOrEmpty(this.title) && string.IsNullOrEmpty(this.content))
                    {
                        titleSize = linkSize;
                        contentSize = new Size(0, 0);
                        totalSize = new Size(titleSize.Width + 30, titleSize.Height + 10);
                    }
                    else
                    {
                        // Title and link are wrapped at 600 pixels; the content is wrapped at the
                        // wider of the two plus 20. Title 100x15, link 120x15 and content 140x30
                        // give width 140, height 15 + 30 + 32 = 77, plus 15 with the link line,
                        // and a 150x92 window.
                        titleSize = graphics.MeasureString(this.title, font, 600, this.titleFormat).ToSize();
                        int width = Math.Max(titleSize.Width, linkSize.Width) + 20;
                        contentSize = graphics.MeasureString(this.content, this.Font, width, this.contentFormat).ToSize();
                        int height = titleSize.Height + contentSize.Height + 10 + 12 + 10;
                        // The link line adds height only when it is requested and a title exists.
                        if (this.showLinkText && !string.IsNullOrEmpty(this.title))
                        {
                            height += linkSize.Height;
                        }
                        totalSize = new Size(width + 10, height);
                    }
                }
            }

            /// <summary>
            /// Traces the rectangle with each corner cut by 1.5 pixels, with half-pixel tweaks at
            /// the bottom, giving slightly blunted corners; the same path fills the background and
            /// sets the window region.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private GraphicsPath CreateOutlinePath(Rectangle bounds)
            {
                float num = 1.5f;
                GraphicsPath path = new GraphicsPath();
                int left = bounds.Left;
                int top = bounds.Top;
                int width = bounds.Width - 1;
                int height = bounds.Height - 1;
                path.AddLine((float) (left + num), (float) top, (float) ((left + width) - num), (float) top);
                path.AddLine((float) (left + width), (float) (top + num), (float) (left + width), ((float) ((top + height) - num)) - 0.5f);
                path.AddLine((float) ((left + width) - num - 0.5f), (float) (top + height), (float) (left + num + 0.5f), (float) (top + height));
                path.AddLine((float) left, ((float) ((top + height) - num)) - 0.5f, (float) left, (float) (top + num));
                path.CloseFigure();
                return path;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void DrawBackground(Graphics graphics)
            {
                // Bounds shrink by one pixel so the outline pen's right and bottom edges stay
                // inside the client area.
                Rectangle rectangle = new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                using (GraphicsPath path = this.CreateOutlinePath(rectangle))
                {
                    // Angle 90 makes the gradient run top to bottom, from the first colour to the
                    // second.
                    using (LinearGradientBrush brush = new LinearGradientBrush(rectangle, Color.FromArgb(0xff, 0xff, 0xff), Color.FromArgb(0xe4, 0xe4, 240), 90f))
                    {
                        graphics.FillPath(brush, path);
                    }
                    // Anti-aliasing is switched on only for the outline and the caller's mode is
                    // restored afterwards, even if drawing throws.
                    SmoothingMode smoothingMode = graphics.SmoothingMode;
                    try
                    {
                        graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        using (Pen pen = new Pen(Color.FromArgb(0x76, 0x76, 0x76)))
                        {
                            graphics.DrawPath(pen, path);
                        }
                    }
                    finally
                    {
                        graphics.SmoothingMode = smoothingMode;
                    }
                }
            }

            /// <summary>
            /// Places text with the same measurements as the window size: title at (5,5), content
            /// 10 pixels below the title, and the link text 12 pixels below the content.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void DrawText(Graphics graphics)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(0x4c, 0x4c, 0x4c)))
                {
                    using (Font font = new Font(this.Font, FontStyle.Bold))
                    {
                        Size size;
                        Size size2;
                        Size size3;
                        Size size4;
                        this.MeasureLayout(graphics, out size, out size2, out size3, out size4);
                        RectangleF layoutRectangle = new RectangleF(5f, 5f, (float) (size2.Width + 5), (float) size2.Height);
                        // This matches MeasureLayout's empty case, where only the sToolTipPressF1
                        // resource text is drawn in the title slot.
                        if (string.IsNullOrEmpty(this.title) && string.IsNullOrEmpty(this.content))
                        {
                            graphics.DrawString(Resources.sToolTipPressF1, font, brush, layoutRectangle, this.titleFormat);
                        }
                        else
                        {
                            graphics.DrawString(this.title, font, brush, layoutRectangle, this.titleFormat);
                            RectangleF contentRectangle = new RectangleF(5f, (float) ((5 + size2.Height) + 10), (float) (size3.Width + 5), (float) size3.Height);
                            graphics.DrawString(this.content, this.Font, brush, contentRectangle, this.contentFormat);
                            // The link text is drawn whenever ShowLinkText is set, even with an
                            // empty title.
                            if (this.showLinkText)
                            {
                                RectangleF ef2 = new RectangleF(5f, (float) (((5 + size2.Height) + 10) + size3.Height + 12), (float) (size4.Width + 5), (float) size4.Height);
                                graphics.DrawString(Resources.sToolTipPressF1, font, brush, ef2, this.titleFormat);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Sizes the window to its text and moves it back inside the screen's working area,
            /// keeping a 5-pixel gap from the right and bottom edges.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnLayout(LayoutEventArgs levent)
            {
                base.OnLayout(levent);
                // CreateGraphics fails on a disposed form, so layout passes that run during
                // disposal are skipped.
                if (!this.IsDisposed && !this.Disposing)
                {
                    using (Graphics graphics = this.CreateGraphics())
                    {
                        Size size;
                        Size size2;
                        Size size3;
                        Size size4;
                        this.MeasureLayout(graphics, out size, out size2, out size3, out size4);
                        Point location = base.Location;
                        Rectangle workingArea = SystemInformation.WorkingArea;
                        // With the working area's right edge at 1920, X 1850 and width 150, 2000
                        // exceeds 1915, so X becomes 1765. Left and top edges are not checked.
                        if ((location.X + size.Width) > (workingArea.Right - 5))
                        {
                            location.X = (workingArea.Right - 5) - size.Width;
                        }
                        if ((location.Y + size.Height) > (workingArea.Bottom - 5))
                        {
                            location.Y = (workingArea.Bottom - 5) - size.Height;
                        }
                        // SetBounds moves and resizes in one call when clamping changed the
                        // position; otherwise only the size is set.
                        if ((location.X != base.Location.X) || (location.Y != base.Location.Y))
                        {
                            base.SetBounds(location.X, location.Y, size.Width, size.Height, BoundsSpecified.All);
                        }
                        else
                        {
                            base.Size = size;
                        }
                    }
                    // The region clips the window to the cut-corner outline, so the corners
                    // outside the path are not shown.
                    base.Region = new Region(this.CreateOutlinePath(this.ClientRectangle));
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                this.DrawBackground(e.Graphics);
                this.DrawText(e.Graphics);
            }

            /// <summary>
            /// Adds the drop-shadow class style when the window handle is created.
            /// </summary>
            protected override CreateParams CreateParams
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    CreateParams createParams = base.CreateParams;
                    createParams.ClassStyle |= 0x20000;
                    return createParams;
                }
            }

            /// <summary>
            /// Showing the tooltip does not activate it, so focus stays with the window the user is
            /// working in.
            /// </summary>
            protected override bool ShowWithoutActivation
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => 
                    true;
            }

            public string Title
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => 
                    this.title;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => 
                    this.title = value;
            }

            public string Content
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => 
                    this.content;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => 
                    this.content = value;
            }

            public bool ShowLinkText
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => 
                    this.showLinkText;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => 
                    this.showLinkText = value;
            }
        }

        /// <summary>
        /// Sees each message dispatched through the application's message loop before its target
        /// does, for every HelpProvider at once.
        /// </summary>
        private class HelpKeyFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100;
            private const int WM_ACTIVATE = 6;
            private const int WA_INACTIVE = 0;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_KEYDOWN)
                {
                    // For WM_KEYDOWN, WParam holds the virtual-key code, which matches the Keys
                    // value for an unmodified key.
                    Keys wParam = (Keys) m.WParam.ToInt32();
                    if (wParam == Keys.F1)
                    {
                        lock (HelpProvider.syncRoot)
                        {
                            try
                            {
                                // With no component under the pointer F1 opens the data folder
                                // path; otherwise it opens DataFolder plus the stored link.
                                // Failures from Process.Start are ignored.
                                if (HelpProvider.currentHelpLink == null)
                                {
                                    Process.Start(UserPreferences.Instance.DataFolderPath);
                                }
                                else
                                {
                                    Process.Start(UserPreferences.Instance.DataFolder + HelpProvider.currentHelpLink);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                else if (m.Msg == WM_ACTIVATE)
                {
                    // The application is being deactivated, so the stored link is dropped and a
                    // later F1 won't open the last hovered component's help.
                    if (m.WParam.ToInt32() == WA_INACTIVE)
                    {
                        lock (HelpProvider.syncRoot)
                        {
                            HelpProvider.currentHelpLink = null;
                        }
                    }
                }
                // Returning false lets every message, F1 included, go on to its normal target.
                return false;
            }
        }
    }
}
