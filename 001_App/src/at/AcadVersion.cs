namespace at
{
    /// <summary>
    /// DWG file versions the bit writer writes for. The numbers are the ones the writers compare against
    /// ("Version > 6" is 2004 and later), the same as Elvora.Dwg.ACadVersion.
    /// </summary>
    internal enum AcadVersion
    {
        AC1012 = 4,
        AC1014 = 5,
        AC1015 = 6,
        AC1018 = 7,
        R2004 = 7,
        AC1021 = 8,
    }
}
