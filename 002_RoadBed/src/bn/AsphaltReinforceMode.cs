namespace bn
{
    // Армирование асфальтобетона геосинтетикой, в пространстве имён, которое называют вызывающие
    // файлы. Варианты 0-2 и None/Simple/Complex - имена тех же трёх значений в других файлах.
    public enum AsphaltReinforceMode
    {
        No = 0,
        Add = 1,
        Leave = 2,
        AsphaltReinforceVariant0 = No,
        AsphaltReinforceVariant1 = Add,
        AsphaltReinforceVariant2 = Leave,
        None = No,
        Simple = Add,
        Complex = Leave,
    }
}
