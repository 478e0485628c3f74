using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Loadings
{
    // Интенсивность движения транспортного средства данного вида (СП 37.13330.2012)
    public class SP37_13330_2012IntensityValue
    {
        public string Name { get; private set; }
        public SP37_13330_2012ReductionFactor Factor { get; private set; }
        public double Value { get; private set; }

        /// <summary>
        /// Set only here. The factor is the SP 37 kind, carrying the axle loads P, Df and Db.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SP37_13330_2012IntensityValue(string name, SP37_13330_2012ReductionFactor factor, double value)
        {
            Name = name;
            Factor = factor;
            Value = value;
        }
    }
}
