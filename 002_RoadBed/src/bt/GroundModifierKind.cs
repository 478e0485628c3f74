namespace bt
{
    // Состояние грунта (стабилизирован, укреплён ...), в пространстве имён, которое называют
    // вызывающие файлы. NoModifier и FortifiedPile (LinkedGroundWrapper) - имена тех же значений.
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
