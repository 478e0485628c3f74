namespace RoadBed.Calculations.Construction
{
    // Вид материала, принимающего приток воды
    public enum InflowMaterialType
    {
        Ground = 0,
    }
}
