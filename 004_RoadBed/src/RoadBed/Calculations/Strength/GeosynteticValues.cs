namespace RoadBed.Calculations.Strength
{
    // Учёт геосинтетической прослойки в расчёте: коэффициент Alpha и таблицы, по которым он найден
    public class GeosynteticValues
    {
        public double Alpha { get; set; }
        // Модули и толщины слоёв над прослойкой
        public double[] E { get; set; }
        public double[] H { get; set; }
        // Узлы и коэффициенты интерполяции
        public double[] X { get; set; }
        public double[] A { get; set; }
    }
}
