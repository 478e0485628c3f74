namespace RoadBed.Calculations.General
{
    // Требуемый коэффициент уплотнения по ГОСТ Р 71244: полосы от наибольшего к наименьшему
    public enum GostP71244_CompactionFactor
    {
        Undefined = 0,
        From098To0975 = 1,
        From096To0975 = 2,
        From095To0947 = 3,
        From093To0923 = 4,
        From092To0887 = 5,
        From090To088 = 6,
    }
}
