using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Materials
{
    // Материал, добавленный расчётом в список параметров слоёв (в таблице слоёв ему нет строки)
    public class FakeMaterial : Material
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FakeMaterial(string handle)
            : base(handle)
        {
        }
    }
}
