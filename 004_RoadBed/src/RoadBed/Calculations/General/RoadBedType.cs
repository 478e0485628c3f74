namespace RoadBed.Calculations.General
{
    // Тип дорожной одежды. Номера задают списки, выбираемые по нему: RoadBedSettingsDialog берёт
    // 0, 1, 2 как FlexiblePavement, RigidPavement, RigidBrokenPavement, а список
    // RoadBedEditors2.GeneralCalculationEditor начинается с 2 (капитальный, затем облегчённый),
    // поэтому Capital и RigidBrokenPavement делят номер 2; Transitional идёт следом.
    public enum RoadBedType
    {
        Capital = 2,
        Lightweight = 3,
        Transitional = 4,
        FlexiblePavement = 0,
        RigidPavement = 1,
        RigidBrokenPavement = 2,
        Unreinforced = 6,
        Bottom = 7,
        Ordinary = 8,
        Nrs = 9,
        Nrp = 10,
    }
}
