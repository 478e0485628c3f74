namespace SectionDrawing
{
    /// <summary>
    /// Indexes of the material parameters a MaterialParametersLayer holds that LayerSectionDrawer reads (no file held
    /// them). Modul_y is the elastic modulus, stored at index 0 (MaterialParametersCalculation writes Edeflect there).
    /// </summary>
    static class ItemType
    {
        public const int Modul_y = 0;
    }
}
