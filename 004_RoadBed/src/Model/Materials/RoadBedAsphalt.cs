using System;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Materials
{
    // Материал: асфальтобетон
    public class RoadBedAsphalt : Material
    {
        [Flags]
        public enum Option
        {
            None = 0,
            USE_SIMPLE_EDEFLECT = 0x00000001,
            USE_CUSTOM_EDISPL = 0x00000002,
            USE_SIMPLE_ESTATIC = 0x00000004,
            IsASimpleEdeflection = 0x00000008,
            IsASimpleEstatic = 0x00000010,
            IsASimpleEspl = 0x00000020,
        }

        public Option Options { get; set; }

        public AsphaltType AsphaltType { get; set; }
        public double Ebend { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedAsphalt(string handle)
            : base(handle)
        {
        }
    }
}
