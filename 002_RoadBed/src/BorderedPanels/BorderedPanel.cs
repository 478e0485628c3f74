/*
 * A panel that paints itself double-buffered and draws one line in the system active-border colour
 * along its top, left and right edges, leaving the bottom edge open.
 */
namespace BorderedPanels
{
    using System.Drawing;
    using System.Windows.Forms;

    internal class BorderedPanel : Panel
    {
        public BorderedPanel()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var pen = SystemPens.ActiveBorder;
            var graphics = e.Graphics;
            graphics.DrawLine(pen, 0, 0, this.Width - 1, 0);
            // The side lines run down to Height, so they reach the bottom row. The right line sits
            // at Width - 1 so it stays inside the client area.
            graphics.DrawLine(pen, 0, 0, 0, this.Height);
            graphics.DrawLine(pen, this.Width - 1, 0, this.Width - 1, this.Height);
        }
    }
}
