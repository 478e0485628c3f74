using System;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Materials
{
    // Материал: связный грунт
    public class RoadBedLinkedGround : Material
    {
        [Flags]
        public enum Option : long
        {
            None = 0,
            StabilizedAll = 0x0000000000000001L,
            StabilizedH = 0x0000000000000002L,
            /// <summary>
            /// Material.DrainageFullWeak tests this flag to treat the ground as giving no drainage.
            /// </summary>
            FullStabilized = 0x0000000000000004L,
            EBend = 0x0000000000000008L,
            EDeflect = 0x0000000000000010L,
            EDispl = 0x0000000000000020L,
            EStatic = 0x0000000000000040L,
            CnSimple = 0x0000000000000080L,
            CnStatic = 0x0000000000000100L,
            PhiSimple = 0x0000000000000200L,
            PhiStatic = 0x0000000000000400L,
            WSimple = 0x0000000000000800L,
            StaticEdeforms = 0x0000000000001000L,
            UseSimpleEbend = 0x0000000000002000L,
            UseCustomEdeflect = 0x0000000000004000L,
            UseCustomEdispl = 0x0000000000008000L,
            UseCustomEstatic = 0x0000000000010000L,
            UseCnstatic = 0x0000000000020000L,
            UsePhistatic = 0x0000000000040000L,
            UseSimpleCn = 0x0000000000080000L,
            UseSimplePhi = 0x0000000000100000L,
            UseSimpleWtab = 0x0000000000200000L,
            UseCustomEdeform = 0x0000000000400000L,
            CustomEdef = 0x0000000000800000L,
            Stabilized = 0x0000000001000000L,
            AsWorkingLayer = 0x0000000002000000L,
            CustomW = 0x0000000004000000L,
            Worked = 0x0000000008000000L,
            CustomEbend = 0x0000000010000000L,
            CustomEdispl = 0x0000000020000000L,
            CustomEdeflect = 0x0000000040000000L,
            CustomEstatic = 0x0000000080000000L,
            CustomCn = 0x0000000100000000L,
            CustomCnStatic = 0x0000000200000000L,
            CustomPhi = 0x0000000400000000L,
            CustomPhiStatic = 0x0000000800000000L,
            IsASimpleEbend = 0x0000001000000000L,
            IsASimpleESpl = 0x0000002000000000L,
            IsASimpleEStew = 0x0000004000000000L,
            IsASimpleEStat = 0x0000008000000000L,
            SimplePhi = 0x0000010000000000L,
            PhiStaticIsSeriesParameter = 0x0000020000000000L,
            SimpleCn = 0x0000040000000000L,
            CnStaticIsSeriesParameter = 0x0000080000000000L,
            SimpleWtab = 0x0000100000000000L,
            IsOverWater = 0x0000200000000000L,
            IsEffectiveOverWater = 0x0000400000000000L,
            IsOverStabilizedGround = 0x0000800000000000L,
            IsSimpleCustomEdeform = 0x0001000000000000L,
            IgnoreWaterTable = 0x0002000000000000L,
            // Set on a ground that carries reinforcement or stabilization, and when the stabilization shear surface lies
            // between layers (002's template reports test them).
            ExistsReinforcement = 0x0004000000000000L,
            ExistsStabilization = 0x0008000000000000L,
            StabilizationShearSurfaceInBetween = 0x0010000000000000L,
        }

        public Option Options { get; set; }

        public LinkedGroundType GroundType { get; set; }
        // Расчётные относительные влажности W/WT: строки таблиц Ebend, Phi и Cn
        public static readonly double[] Westimated = new double[] { 0.5, 0.55, 0.6, 0.65, 0.7, 0.75, 0.8, 0.85, 0.9, 0.95 };

        // Модуль упругости по влажности, МПа
        public double[] Ebend { get; private set; }
        // Угол трения и сцепление: влажность x число приложений нагрузки
        public double[,] Phi { get; private set; }
        public double[,] Cn { get; private set; }
        // Расчётная влажность по дорожно-климатическим зонам
        public double[,] Wtab { get; private set; }
        // Модули деформации
        public double[,,] Edeform { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedLinkedGround(string handle)
            : base(handle)
        {
            // Row counts follow Westimated.Length: Ebend has 10 values, Phi and Cn 10x5, Wtab 3x14
            // and Edeform 4x10x4 (160 values). Adding a moisture step enlarges all of these for
            // new instances.
            Ebend = new double[Westimated.Length];
            Phi = new double[Westimated.Length, 5];
            Cn = new double[Westimated.Length, 5];
            Wtab = new double[3, 14];
            Edeform = new double[4, Westimated.Length, 4];
        }
    }
}
