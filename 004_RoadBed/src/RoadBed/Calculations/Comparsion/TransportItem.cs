namespace RoadBed.Calculations.Comparsion
{
    // Транспортное средство в расчёте затрат варианта: число и стоимость
    public class TransportItem
    {
        public string Name { get; set; }
        public double N { get; set; }
        public double Price { get; set; }
    }
}
