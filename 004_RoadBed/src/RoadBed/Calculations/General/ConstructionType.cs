namespace RoadBed.Calculations.General
{
    // Тип конструкции
    public enum ConstructionType
    {
        /// <summary>
        /// Rigid is 0, so an unset ConstructionType reads as Rigid. None is 11.
        /// </summary>
        Rigid = 0,
        Lightweight = 1,
        Pavement = 2,
        Flexible = 3,
        SemiRigid = 4,
        WeightBearing = 5,
        Soft = 6,
        PCP = 7,
        ReinforcedConcrete = 8,
        New = 9,
        Elastic = 10,
        None = 11,
        Embankment = 12,
        Surround = 13,
        Scattering = 14,
        OpenPit = 15,
        Simple = 16,
        ZeroMark = 17,
        Cutting = 18,
    }
}
