using System;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Materials
{
    // Материал: железобетон
    public class RoadbedReinforcedConcrete : Material
    {
        [Flags]
        public enum Option
        {
            None = 0,
        }

        public Option Options { get; set; }

        /// <summary>
        /// The constructor does not set this, so a new material starts as Periodic (0).
        /// </summary>
        public RoadBedReinforcedConcreteArmatureType ArmatureType { get; set; }
        public double Ebend { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadbedReinforcedConcrete(string handle)
            : base(handle)
        {
        }
    }
}
