using System;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Materials
{
    // Материал: бетон
    public class RoadBedConcrete : Material
    {
        [Flags]
        public enum Option
        {
            /// <summary>
            /// None is the only named value, so Options can hold no named flag.
            /// </summary>
            None = 0,
        }

        public Option Options { get; set; }
        public double Ebend { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedConcrete(string handle)
            : base(handle)
        {
        }
    }
}
