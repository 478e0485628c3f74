using System;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Materials
{
    // Материал: несвязный грунт
    public class RoadBedNotLinkedGround : Material
    {
        [Flags]
        public enum Option
        {
            None = 0,
            SIMPLE_CN = 0x00000001,
            SIMPLE_PHI = 0x00000002,
            STATIC_CN = 0x00000004,
            STATIC_PHI = 0x00000008,
            CUSTOM_EDEFORM = 0x00000010,
            UseSimpleC = 0x00000020,
            UseCustomCstatic = 0x00000040,
            UseSimplePhi = 0x00000080,
            UseCustomPhiStatic = 0x00000100,
            UseCustomEdeform = 0x00000200,
            UseDrainage = 0x00000400,
            NSIM = 0x00000800,
            SCN = 0x00001000,
            NFI = 0x00002000,
            SFI = 0x00004000,
            DrainageCorrection = 0x00008000,
            EDEFORM = 0x00010000,
            SimplePhi = 0x00020000,
            PhiStaticIsSeriesParameter = 0x00040000,
            SimpleCn = 0x00080000,
            CnStaticIsSeriesParameter = 0x00100000,
            IsSimpleCustomEdeform = 0x00200000,
            IsOverWater = 0x00400000,
        }

        public Option Options { get; set; }

        public NotLinkedGroundType GroundType { get; set; }
        // Модуль упругости, МПа
        public double Ebend { get; set; }
        // Сцепление и угол трения по числу приложений нагрузки
        public double[] Cn { get; private set; }
        public double[] Phi { get; private set; }
        // Модули деформации
        public double[] Edeform { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedNotLinkedGround(string handle)
            : base(handle)
        {
            // Five Cn and five Phi values, the same count as the load columns of linked-ground Phi
            // and Cn. Edeform holds four values.
            Cn = new double[5];
            Phi = new double[5];
            Edeform = new double[4];
        }
    }
}
