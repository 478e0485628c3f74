using System;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Materials
{
    // Материал: геосинтетика
    public class RoadBedGeosynthetics : Material
    {
        [Flags]
        public enum Option
        {
            None = 0,
            /// <summary>
            /// Each option is a single bit. Tensarmark11, 21 and 31 are separate bits, and nothing
            /// here limits them to one at a time.
            /// </summary>
            Reinforcement = 0x00000001,
            CalculateForInitialModulus = 0x00000002,
            Tensarmark11 = 0x00000004,
            Tensarmark21 = 0x00000008,
            Tensarmark31 = 0x00000010,
            SimpleKdRHD = 0x00000020,
            CalcEquivalentRelease = 0x00000040,
            WithSeparator = 0x00000080,
            AsphaltNAFlag = 0x00000100,
            NeedAsphaltNP = 0x00000200,
            Er = 0x00000400,
            SimpleKd = 0x00000800,
            AsphaltReinforce = 0x00001000,
            ComplexAsphaltReinforce = 0x00002000,
            SimpleKa = 0x00004000,
            SimpleKnp = 0x00008000,
            IsOtherGround = 0x00010000,
            SimpleGeosynthetic = 0x00020000,
            Ka_stressed = 0x00040000,
            FiltrationA = 0x00080000,
            FiltrationB = 0x00100000,
            FiltrationC = 0x00200000,
        }

        public Option Options { get; set; }

        public GeosyntheticType GeosyntheticType { get; set; }
        public double Ebend { get; set; }
        // Коэффициенты Ka и Knp по видам грунта под прослойкой
        public double[] Ka { get; private set; }
        public double[] Knp { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedGeosynthetics(string handle)
            : base(handle)
        {
            // Three Ka and three Knp values, one per ground kind under the layer. These tables are
            // copied with the material.
            Ka = new double[3];
            Knp = new double[3];
        }
    }
}
