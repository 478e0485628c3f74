namespace RoadBed.Calculations.Materials
{
    // Марка георешётки. Mark11, Mark21, Mark31 - имена марок TX150, TX160, TX170 по флагам
    // RoadBedGeosynthetics.Option.Tensarmark11/21/31.
    public enum TensarMarkType
    {
        None = 0,
        TX150 = 1,
        TX160 = 2,
        TX170 = 3,
        Mark11 = TX150,
        Mark21 = TX160,
        Mark31 = TX170,
    }
}
