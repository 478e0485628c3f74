namespace RoadBed.Calculations.Materials
{
    // Армирование асфальтобетона геосинтетикой. Варианты 0-2 (и None/Simple/Complex из
    // bn.AsphaltReinforceMode) - имена тех же трёх значений в других версиях кода.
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
