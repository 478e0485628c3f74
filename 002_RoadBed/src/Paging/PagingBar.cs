/*
 * Draws a row of page captions with a highlighted selected caption, an add button and, when the
 * captions do not fit, previous and next buttons. It turns mouse clicks into selection changes and
 * add requests. Layout is computed lazily: pageBounds holds one rectangle per caption and also
 * marks whether the layout is valid. Any change that may move items clears it, and the next paint,
 * mouse event or GetPageBounds call rebuilds it through LayoutItems. Mouse moves only track the
 * item under the pointer and repaint; clicks change selectedIndex and raise SelectedIndexChanged,
 * or raise AddRequested.
 */
namespace Paging
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class PagingBar : Control
    {
        // Constants
        const int SeparatorInset = 5;
        const string Ellipsis = "...";

        // Fields
        List<string> pages;
        /// <summary>
        /// Rebuilt only when empty; with no pages it stays empty, so layout runs again on every
        /// paint and mouse event.
        /// </summary>
        List<Rectangle> pageBounds;
        /// <summary>
        /// Set to -1 on mouse leave and whenever the pointer is over no caption.
        /// </summary>
        int hoverIndex; // mouse is over item
        int selectedIndex; // selected item
        Font boldFont;
        Rectangle previousBounds;
        bool previousHover;
        Rectangle nextBounds;
        bool nextHover;
        Rectangle addBounds;
        /// <summary>
        /// Half the arm length of the plus sign drawn in addBounds, set by LayoutItems.
        /// </summary>
        float plusHalfSize;
        bool addHover;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler AddRequested;
        /// <summary>
        /// True when the captions plus two square buttons exceed the available width; only then are
        /// the previous and next buttons drawn and nextBounds non-empty.
        /// </summary>
        bool overflow;
        StringFormat stringFormat;

        // Events
        void RaiseSelectedIndexChanged()
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a NullReferenceException.
            EventHandler handler = SelectedIndexChanged;
            if (null != handler)
            {
                handler(this, new EventArgs());
            }
        }

        void RaiseAddRequested()
        {
            EventHandler handler = AddRequested;
            if (null != handler)
            {
                handler(this, new EventArgs());
            }
        }

        // Overrides
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (null != boldFont)
            {
                boldFont.Dispose();
            }

            // The bold copy is used to measure every caption and to draw the hovered or selected
            // caption. The old copy is disposed first, so each font change releases the previous
            // GDI font.
            boldFont = new Font(Font, FontStyle.Bold);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing the hover index drops the hovered caption back to the regular font on the
            // repaint.
            hoverIndex = -1;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // When ResourceLookup.ltx returns true for this argument, the handler does nothing at
            // all, not even calling the base implementation.
            if (Localization.ResourceLookup.ltx(2548)) { } else
            { 
            base.OnMouseMove(e);
            var flag = false;
            
            if (pageBounds.Count == 0)
            {
                this.LayoutItems();
            }

            // flag starts true if anything was hovered before, so moving off every item still
            // repaints to clear the old highlight. A move across empty space with nothing hovered
            // causes no repaint.
            flag = (hoverIndex >= 0) || previousHover || nextHover || addHover;
            addHover = false;
            previousHover = false;
            nextHover = false;
            hoverIndex = -1;
            // Buttons are tested before captions, so where an overflowed caption lies under the
            // next or add button, the button wins.
            if (previousBounds.Contains(e.Location))
            {
                previousHover = true;
                flag = true;
            }
            else if (nextBounds.Contains(e.Location))
            {
                nextHover = true;
                flag = true;
            }
            else if (addBounds.Contains(e.Location))
            {
                addHover = true;
                flag = true;
            }
            else
            {
                for (int i = 0; i < pageBounds.Count; i++)
                {
                    Rectangle rectangle = pageBounds[i];
                    if (rectangle.Contains(e.Location))
                    {
                        hoverIndex = i;
                        flag = true;
                        break;
                    }
                }
            }
            if (flag)
            {
                Invalidate();
            }
        }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (null != boldFont)
            {
                boldFont.Dispose();
            }
        }

        // Private methods
        void LayoutItems(Graphics graphics)
        {
            // As in the overrides, a true result from ltx skips the whole layout and leaves the
            // earlier rectangles in place.
            if (Localization.ResourceLookup.ltx(2552)) { } else
            { 
            overflow = false;
            nextBounds = Rectangle.Empty;
            pageBounds.Clear();
            int x = Padding.Left;
            int y = Padding.Top;
            // The side of the square buttons comes from the larger dimension of the lty(356146)
            // string in the bold font.
            Size size = graphics.MeasureString(Localization.ResourceLookup.lty(356146), boldFont).ToSize();
            int width = Math.Max(size.Width, size.Height);
            // Example: a 12 by 15 measurement gives width 15, a 25 by 25 previous square and
            // plusHalfSize 3.6, so each arm of the plus is 7.2 pixels long.
            plusHalfSize = Math.Min(size.Width, size.Height) * 0.300f;
            previousBounds = new Rectangle(x, y, width + 10, width + 10);
            x += previousBounds.Width;
            // Captions follow the previous square from left to right, each 10 pixels wider and
            // taller than its bold text.
            for (int i = 0; i < pages.Count; i++)
            {
                size = graphics.MeasureString(pages[i], boldFont).ToSize();
                int num4 = size.Width + 10;
                pageBounds.Add(new Rectangle(x, y, num4, size.Height + 10));
                x += num4;
            }

            // From here on, width is the square's full side, including the 10-pixel margin.
            width = previousBounds.Width;
            // There must be room for two squares after the last caption. Example: with Width 300,
            // no padding, a 25-pixel square and three 50-pixel captions, the captions end at 175,
            // and 175 + 50 <= 300, so add sits at 175. With six captions they end at 325, so next
            // moves to 250 and add to 275.
            var flag = (x + (width * 2)) <= (Width - Padding.Right);
            if (!flag)
            {
                // On overflow the captions keep their positions; next and add are pinned to the
                // right edge, and painting covers the captions beneath them.
                x = (Width - Padding.Right) - (width * 2);
                overflow = true;
                nextBounds = new Rectangle(x, y, width, width);
                x += nextBounds.Width;
            }
            addBounds = new Rectangle(x, y, width, width);
            }
        }

        void LayoutItems()
        {
            // Outside a paint, a Graphics is created only for measuring and is disposed as soon as
            // layout is done.
            using (var graphics = CreateGraphics())
            {
                LayoutItems(graphics);
            }
        }

        // Overrides
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Overflow depends on the control's width, so any size change makes the layout stale.
            pageBounds.Clear();
        }

        protected override void OnAutoSizeChanged(EventArgs e)
        {
            base.OnAutoSizeChanged(e);
            pageBounds.Clear();
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            pageBounds.Clear();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Localization.ResourceLookup.ltx(2556)) { } else
            { 
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            // If layout yields no rectangles, as with no pages, nothing below is drawn.
            if (pageBounds.Count == 0)
            {
                LayoutItems(graphics);
            }
            if (pageBounds.Count > 0)
            {
                var borderSize = SystemInformation.BorderSize.Width;
                var solidBrush = new SolidBrush(SystemColors.Control);
                try
                {
                    // The background goes down first, so the buttons and plus sign drawn later sit
                    // on top of it.
                    graphics.FillRectangle(solidBrush, DisplayRectangle);
                    Pen activeBorder = SystemPens.ActiveBorder;
                    if (overflow)
                    {
                        // The previous button's text appears only on overflow: black while
                        // hovered, gray otherwise.
                        graphics.DrawString(Localization.ResourceLookup.lty(356156), boldFont, previousHover ? Brushes.Black : Brushes.Gray, previousBounds, stringFormat);
                    }
                    for (int i = 0; i < pageBounds.Count; i++)
                    {
                        Rectangle bounds = pageBounds[i];
                        if (i == selectedIndex)
                        {
                            using (var brush = new SolidBrush(SystemColors.ControlLightLight))
                            {
                                graphics.FillRectangle(brush, bounds);
                            }
                        }
                        // Hovered and selected captions use the bold font. Layout measured every
                        // caption in bold, so hovering does not change a caption's width.
                        graphics.DrawString(pages[i], ((hoverIndex == i) || (selectedIndex == i)) ? boldFont : Font, Brushes.Black, bounds, stringFormat);
                        if (i > 0)
                        {
                            // Each caption after the first gets a vertical separator at its left
                            // edge, inset 5 pixels at top and bottom.
                            graphics.DrawLine(activeBorder, bounds.X, 5, bounds.X, bounds.Height - 5);
                        }
                    }
                    // The top border has a notch around the selected caption: it runs to the
                    // caption's left edge, down, along its bottom, back up, then on to the right
                    // edge. A negative index gives a straight line, and an index at or past the
                    // caption count draws no top border.
                    if (selectedIndex < 0)
                    {
                        graphics.DrawLine(activeBorder, 0, 0, Width, 0);
                    }
                    else if (selectedIndex < pageBounds.Count)
                    {
                        Rectangle rectangle2 = pageBounds[selectedIndex];
                        graphics.DrawLine(activeBorder, 0, 0, rectangle2.X, 0);
                        graphics.DrawLine(activeBorder, rectangle2.X, 0, rectangle2.X, rectangle2.Height);
                        graphics.DrawLine(activeBorder, rectangle2.X, rectangle2.Height, rectangle2.X + rectangle2.Width, rectangle2.Height);
                        graphics.DrawLine(activeBorder, rectangle2.X + rectangle2.Width, rectangle2.Height, rectangle2.X + rectangle2.Width, 0);
                        graphics.DrawLine(activeBorder, rectangle2.X + rectangle2.Width, 0, Width, 0);
                    }
                    if (overflow)
                    {
                        // Filling the button squares hides any overflowed captions laid out
                        // beneath them.
                        graphics.FillRectangle(solidBrush, nextBounds);
                        graphics.DrawRectangle(activeBorder, nextBounds);
                        graphics.FillRectangle(solidBrush, addBounds);
                        graphics.DrawRectangle(activeBorder, addBounds);
                        graphics.DrawString(Localization.ResourceLookup.lty(356166), boldFont, nextHover ? Brushes.Black : Brushes.Gray, nextBounds, stringFormat);
                    }
                    var num4 = addBounds.X + (addBounds.Width * 0.5f);
                    var num5 = addBounds.Y + (addBounds.Height * 0.5f);
                    // The plus is centred in addBounds and drawn whether or not there is overflow.
                    // Its pen is twice the system border width, black on hover and gray otherwise.
                    using (var pen2 = addHover ? new Pen(Color.Black, borderSize * 2f) : new Pen(Color.Gray, borderSize * 2f))
                    {
                        graphics.DrawLine(pen2, num4 - plusHalfSize, num5, num4 + plusHalfSize, num5);
                        graphics.DrawLine(pen2, num4, num5 - plusHalfSize, num4, num5 + plusHalfSize);
                    }
                }
                finally
                {
                    if (solidBrush != null)
                    {
                        solidBrush.Dispose();
                    }
                }
            }
        }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Here the guard is reversed: clicks are handled only when ltx returns true.
            if (Localization.ResourceLookup.ltx(2560))
            {
                base.OnMouseClick(e);
                // Layout is rebuilt first, so the hit tests below use current rectangles.
                if (pageBounds.Count == 0)
                {
                    this.LayoutItems();
                }
                if (previousBounds.Contains(e.Location))
                {
                    // Previous and next move one page and stop at the first and last page; a click
                    // at either end changes nothing and raises no event.
                    if (selectedIndex > 0)
                    {
                        selectedIndex--;
                        // Clearing pageBounds forces a fresh layout on the next paint, which
                        // Invalidate requests.
                        pageBounds.Clear();
                        Invalidate();
                        this.RaiseSelectedIndexChanged();
                    }
                }
                else if (nextBounds.Contains(e.Location))
                {
                    if (selectedIndex < (pages.Count - 1))
                    {
                        selectedIndex++;
                        pageBounds.Clear();
                        Invalidate();
                        this.RaiseSelectedIndexChanged();
                    }
                }
                else
                {
                    if (addBounds.Contains(e.Location))
                    {
                        // An add click returns here; the caption loop below does not run on the
                        // same point.
                        this.RaiseAddRequested();
                        return;
                    }
                    // Clicking a caption selects it and raises SelectedIndexChanged, even when
                    // that caption is already selected.
                    for (int i = 0; i < pageBounds.Count; i++)
                    {
                        Rectangle rectangle = pageBounds[i];
                        if (rectangle.Contains(e.Location))
                        {
                            selectedIndex = i;
                            pageBounds.Clear();
                            Invalidate();
                            this.RaiseSelectedIndexChanged();
                            break;
                        }
                    }
                }
            }
        }

        // Public methods
        public Rectangle GetPageBounds(int index)
        {
            // An index outside the caption range throws ArgumentOutOfRangeException from the list.
            if (pageBounds.Count == 0)
            {
                this.LayoutItems();
            }
            return pageBounds[index];
        }

        public int GetPageCount()
        {
            return pages.Count;
        }

        public void AddPage(string text)
        {
            // Page edits only clear the layout; it is rebuilt on the next paint, mouse event or
            // GetPageBounds call.
            pageBounds.Clear();
            pages.Add(text);
        }

        public void RemovePageAt(int index)
        {
            pageBounds.Clear();
            // selectedIndex is not adjusted, so after a removal it points at the same position,
            // which may now hold a different page.
            pages.RemoveAt(index);
        }

        public string GetPage(int index)
        {
            return pages[index];
        }

        public void SetPage(int index, string text)
        {
            pageBounds.Clear();
            pages[index] = text;
        }

        public void ClearPages()
        {
            pageBounds.Clear();
            pages.Clear();
            // The selection returns to 0 without raising SelectedIndexChanged.
            selectedIndex = 0;
        }
        
        public int GetSelectedIndex()
        {
            return selectedIndex;
        }

        public void SetSelectedIndex(int index)
        {
            // Any index is stored without a range check. The event fires only on an actual change,
            // and no repaint is requested here.
            if (selectedIndex != index)
            {
                pageBounds.Clear();
                selectedIndex = index;
                this.RaiseSelectedIndexChanged();
            }
        }
    }
}
