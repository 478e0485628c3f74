using System;

namespace RoadBed.Calculations.Comparsion
{
    // Значения варианта, заданные пользователем
    [Flags]
    public enum ComparsionOptions
    {
        None = 0,
        /// <summary>
        /// Each option is a single bit, so several can be set at once. Test each one with a mask,
        /// not with equality.
        /// </summary>
        CustomRenewalImpact = 0x00000001,
        CustomRepairImpact = 0x00000002,
        CustomTransportPrice = 0x00000004,
        CustomTransportDays = 0x00000008,
    }
}
