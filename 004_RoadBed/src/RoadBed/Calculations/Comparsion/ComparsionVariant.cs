using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Comparsion
{
    // Вариант конструкции для сравнения
    public class ComparsionVariant
    {
        public string Name { get; set; }
        public ComparsionRoadBedType RoadBedType { get; set; }
        public ComparsionAsphaltType AsphaltType { get; set; }
        public ComparsionCarpetType CarpetType { get; set; }
        public ComparsionOptions ComparsionOptions { get; set; }
        // Стоимость строительства
        public double Price { get; set; }
        // Сроки до капитального ремонта и ремонта, лет
        public int UserRenewalTime { get; set; }
        public int UserRepairTime { get; set; }
        public double UserRenewalPercent { get; set; }
        public double UserRepairPercent { get; set; }
        public double UserMaintenancePercent { get; set; }
        public double UserTransportPrice { get; set; }
        public int TransportDays { get; set; }
        public int TransportYear { get; set; }
        public List<TransportItem> TransportItems { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComparsionVariant()
        {
            // Name starts empty, not null. TransportItems is created only here and cannot be
            // replaced. Numbers stay 0, enums stay at their zero value, and the options stay None.
            Name = string.Empty;
            TransportItems = new List<TransportItem>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ComparsionVariant CreateDefaultVariant()
        {
            // Each call returns a fresh instance built by the constructor, so no default instance
            // is shared.
            return new ComparsionVariant();
        }
    }
}
