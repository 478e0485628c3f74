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
        // Модули упругости по расчётным температурам (у асфальтобетона - таблицы, а не одно значение)
        public new double[] Edeflect { get; private set; }
        public new double[] Estatic { get; private set; }
        // Параметры усталостного разрушения
        public new double[] Alpha { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedAsphalt(string handle)
            : base(handle)
        {
            // Table lengths are fixed here at 5, 4 and 2. Clone and Assign copy whole arrays, so
            // the lengths carry over to copies.
            Edeflect = new double[5];
            Estatic = new double[4];
            Alpha = new double[2];
        }
    }
}
