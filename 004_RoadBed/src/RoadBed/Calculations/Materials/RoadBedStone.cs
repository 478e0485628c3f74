using System;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Materials
{
    // Материал: каменный материал
    public class RoadBedStone : Material
    {
        [Flags]
        public enum Option
        {
            None = 0,
            Fortified = 0x00000001,
            CustomLambdaDeform = 0x00000002,
            Stabilized = 0x00000004,
            UseSimpleLambda = 0x00000008,
            IsAnEstatic = 0x00000010,
            IsSimpleLambda = 0x00000020,
        }

        public Option Options { get; set; }

        public StoneType StoneType { get; set; }
        public double Ebend { get; set; }
        public double Edeform { get; set; }
        // Коэффициенты температурного изгиба и прогиба
        public double[] LambdaDeform { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedStone(string handle)
            : base(handle)
        {
            // Two values, bend coefficient first, then deflection. CopyArrays gives each copy its
            // own array.
            LambdaDeform = new double[2];
        }
    }
}
