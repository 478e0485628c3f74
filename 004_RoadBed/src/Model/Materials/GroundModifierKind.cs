namespace RoadBed.Calculations.Materials
{
    // Состояние грунта (стабилизирован, укреплён ...). NoModifier и FortifiedPile - имена тех же
    // значений в другой версии кода (bt.GroundModifierKind).
    public enum GroundModifierKind
    {
        None = 0,
        Fortified = 1,
        Stabilized = 2,
        NotExist = 3,
        LinkedGroundStabilized = 4,
        LinkedGroundWorked = 5,
        Undisturbed = 6,
        NoModifier = None,
        FortifiedPile = Fortified,
    }
}
