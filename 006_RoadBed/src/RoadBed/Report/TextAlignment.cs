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
        RightBottom = 8
    }
}
