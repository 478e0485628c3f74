// Stand-in for Elvora.Controls.Common.GdiHelp of the maker's Elvora.Controls library (not in this
// repo): only GetGuiScaling, which the licence sign-in windows use to scale their size.
using System;
using System.Drawing;

namespace Elvora.Controls.Common
{
    public static class GdiHelp
    {
        /// <summary>
        /// Scaling of the screen against 96 dpi (1.0 at 96 dpi, 1.25 at 120 dpi).
        /// </summary>
        public static float GetGuiScaling()
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return graphics.DpiX / 96f;
            }
        }
    }
}
