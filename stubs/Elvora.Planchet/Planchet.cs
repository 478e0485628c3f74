// Stand-in for the maker's Elvora.Planchet sheet library (not in the repo, no registry serves it): the standard sheet
// settings and the drawer that puts a sheet's border, frame and title block into a drawing space, as 002's
// ResultDrawer calls it. Sizes in millimetres.
using Elvora.Cad.Foundation;
using Elvora.Dwg;

namespace Elvora.Planchet
{
    /// <summary>Standard sheet formats.</summary>
    public enum Format
    {
        A0,
        A1,
        A2,
        A3,
        A4,
    }

    public class StandardSheetSettings
    {
        public StandardSheetSettings()
        {
            Format = Format.A4;
            Order = 1;
        }

        public Format Format { get; set; }

        /// <summary>Sheet number: the first sheet carries the full title block, later ones the short one.</summary>
        public int Order { get; set; }
    }

    public static class StandardSheetDrawer
    {
        /// <summary>
        /// Draws the sheet border (upright, origin at its lower left corner), the frame 20 mm from the left edge and
        /// 5 mm from the others, and the 185 mm wide title block in the frame's lower right corner: 55 mm high on the
        /// first sheet, 15 mm on the others.
        /// </summary>
        public static void DrawSheet(DwgBlock space, StandardSheetSettings settings)
        {
            double width, height;
            GetSize(settings.Format, out width, out height);
            Rectangle(space, 0, 0, width, height);
            double left = 20, right = width - 5, bottom = 5, top = height - 5;
            Rectangle(space, left, bottom, right, top);
            double blockHeight = settings.Order <= 1 ? 55 : 15;
            Rectangle(space, right - 185, bottom, right, bottom + blockHeight);
        }

        private static void GetSize(Format format, out double width, out double height)
        {
            switch (format)
            {
                case Format.A0: width = 841; height = 1189; break;
                case Format.A1: width = 594; height = 841; break;
                case Format.A2: width = 420; height = 594; break;
                case Format.A3: width = 297; height = 420; break;
                default: width = 210; height = 297; break;
            }
        }

        private static void Rectangle(DwgBlock space, double x1, double y1, double x2, double y2)
        {
            space.AddLine(new Vector2D(x1, y1), new Vector2D(x2, y1));
            space.AddLine(new Vector2D(x2, y1), new Vector2D(x2, y2));
            space.AddLine(new Vector2D(x2, y2), new Vector2D(x1, y2));
            space.AddLine(new Vector2D(x1, y2), new Vector2D(x1, y1));
        }
    }
}
