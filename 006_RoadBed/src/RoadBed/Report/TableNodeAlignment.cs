namespace RoadBed.Report
{
    /// <summary>
    /// Menentukan tipe peletakan posisi tabel
    /// </summary>
    public enum TableNodeAlignment
    {
        /// <summary>
        /// Posisi mepet kiri
        /// </summary>
        Left = 0,

        /// <summary>
        /// Posisi editengah
        /// </summary>
        Center = 1,

        /// <summary>
        /// Posisi mepet kanan
        /// </summary>
        Right = 2
    }
}
