using System;

namespace RoadBed.Calculations.Materials
{
    // Параметры связного грунта
    [Flags]
    public enum LinkedGroundOptions
    {
        /// <summary>
        /// Flags: each member is its own bit, from 0x1 to 0x1000. Combine them with | and test with
        /// HasFlag.
        /// </summary>
        None = 0,
        Stabilized = 0x00000001,
        DischargePile = 0x00000002,
        FullStabilized = 0x00000004,
        UseSimpleE = 0x00000008,
        CustomEdeflect = 0x00000010,
        CustomEdispl = 0x00000020,
        CustomEstatic = 0x00000040,
        UseSimpleC = 0x00000080,
        CustomCstatic = 0x00000100,
        UseSimplePhi = 0x00000200,
        CustomPhiStatic = 0x00000400,
        UseSimpleW = 0x00000800,
        CustomEdeform = 0x00001000,
    }
}
