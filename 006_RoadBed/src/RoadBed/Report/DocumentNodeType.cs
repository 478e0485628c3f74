namespace RoadBed.Report
{
    /// <summary>
    /// Tipe node yang ada di dalam aliran dokumen
    /// </summary>
    public enum DocumentNodeType
    {
        /// <summary>
        /// Teks
        /// </summary>
        Text = 0,

        /// <summary>
        /// Tabel
        /// </summary>
        Table = 1,

        /// <summary>
        /// Sel (dimiliki/terdapat di node tabel)
        /// </summary>
        Cell = 2,

        /// <summary>
        /// Formula (dimiliki/terdapat di node tabel)
        /// </summary>
        Formula = 3,
    }
}
