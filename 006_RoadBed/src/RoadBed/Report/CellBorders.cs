using System;

namespace RoadBed.Report
{
    /// <summary>
    /// Menentukan posisi garis batas sel suatu tabel
    /// </summary>
    [Flags]
    public enum CellBorders : byte
    {
        /// <summary>
        /// Tidak ada
        /// </summary>
        None = 0,

        /// <summary>
        /// Kiri
        /// </summary>
        Left = 1,

        /// <summary>
        /// Kanan
        /// </summary>
        Right = 2,

        /// <summary>
        /// Atas
        /// </summary>
        Top = 4,
		
        /// <summary>
        /// Bawah
        /// </summary>
        Bottom = 8,

        /// <summary>
        /// Semua (kiri, kanan, atas, bawah)
        /// </summary>
        All = 0xF,
    }
}
