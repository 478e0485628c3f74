namespace RoadBed.Report
{
    /// <summary>
    /// Menentukan posisi peletakan teks pada sel
    /// </summary>
    public enum TextAlignment
    {
        /// <summary>
        /// Each value is horizontal index times three plus vertical index, e.g. RightMiddle = 2*3+1
        /// = 7.
        /// </summary>
        LeftTop = 0,
        LeftMiddle = 1,
        LeftBottom = 2,
        CenterTop = 3,
        CenterMiddle = 4,
        CenterBottom = 5,
        RightTop = 6,
        RightMiddle = 7,
        RightBottom = 8,
        /// <summary>
        /// The names 002 gives these values (its RtfTextAlignment): a side alone stands for that side
        /// in the middle of the cell; the values past RightBottom have no side and are written
        /// justified (\qj) by the exporter and drawn from the top left by the viewer.
        /// </summary>
        Left = LeftMiddle,
        Center = CenterMiddle,
        Right = RightMiddle,
        MiddleCenter = CenterMiddle,
        Justify = 9,
        Justified = 10,
        Distributed = 11,
        NotDefined = 12
    }
}
