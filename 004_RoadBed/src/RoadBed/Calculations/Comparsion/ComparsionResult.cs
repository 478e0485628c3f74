namespace RoadBed.Calculations.Comparsion
{
    // Итог сравнения варианта: затраты на ремонты и содержание
    public class ComparsionResult
    {
        public double SummaryCost { get; set; }
        public bool Optimal { get; set; }
        public double RenewalPercent { get; set; }
        public double RepairPercent { get; set; }
        public double MaintenancePercent { get; set; }
        /// <summary>
        /// Both arrays stay null until they are assigned. The class gives no defaults.
        /// </summary>
        public int[] RenewalTimes { get; set; }
        public int[] RepairTimes { get; set; }
        public double RenewalCost { get; set; }
        public double RepairCost { get; set; }
        public double MaintenanceCost { get; set; }
        public double ReducedRenewalCost { get; set; }
        public double ReducedRepairCost { get; set; }
        public double ReducedMaintenanceCost { get; set; }
        public double TransportPrice { get; set; }
    }
}
