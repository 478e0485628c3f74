namespace RoadBed.Calculations.BitumSelector
{
    /// <summary>
    /// The members of the bitumen selection that 002's BitumSelectDialog reads besides Calculate:
    /// the station table, the bitumen grades of GOST 58829-2020 and the per-layer result item.
    /// </summary>
    public partial class BitumSelectCalculation
    {
        /// <summary>
        /// Hands out the stored station table itself. GetMetehoItems indexes it by station
        /// position.
        /// </summary>
        public static MetheoItem[] MetheoItems
        {
            get
            {
                return metheoitems;
            }
        }

        /// <summary>
        /// Declaration order sets the values from Bnd50_70 at 0 to Bnd130_200 at 3, so reordering
        /// the members changes them.
        /// </summary>
        public enum Gost58829_2020
        {
            Bnd50_70,
            Bnd70_100,
            Bnd100_130,
            Bnd130_200
        }

        /// <summary>
        /// Calculate sets every double to NaN until it is worked out. Z and the traffic states keep
        /// their defaults.
        /// </summary>
        public class CalculationItem
        {
            public int LayerIndex;
            public double H;
            public double K;
            public double k;
            public double F;
            public double Trmax;
            public double Tmax;
            public double Tmaxcorrect;
            public double Trmin;
            public double Tmin;
            public double XGost58400_1_2019;
            public double YGost58400_1_2019;
            public double XGost58400_2_2019;
            public double YGost58400_2_2019;
            public double Gost58400_1_Summ;
            public double Gost58400_2_Summ;
            public string Z;
            public TrafficStateGost58401_1_2019 TrafficState1;
            public TrafficStateGost58406_2_2020 TrafficState2;
            public Gost58829_2020[] Gost58829_2020;
            public double Gost58829_2020NearestT;
        }
    }
}
