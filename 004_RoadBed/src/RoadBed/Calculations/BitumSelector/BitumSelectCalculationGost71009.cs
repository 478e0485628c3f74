using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.BitumSelector
{
    /// <summary>
    /// Bitumen selection after GOST R 71009 that 002's BitumenSelectDialog calls: the top asphalt
    /// layer (VSP) takes the station's T98 and TM98 as they are; every asphalt layer below it is an
    /// NSPandVSO layer whose TH98, TK98 and TKM98 come from T98 and TM98 through K, k and F.
    /// The stations are those of BitumSelectCalculation. K, k, F, the VSO/NSP split, the traffic
    /// states, Z, the grades and the sums' recalculation need limits and coefficients that no file
    /// holds; those members stay NaN (or at their defaults) and the sums come back unchanged.
    /// </summary>
    public class BitumSelectCalculationGost71009
    {
        public class Layer
        {
            public double Height;
            public double T98;
            public double TM98;
            public TrafficStateGost58401_1_2019 State;
            public TrafficStateGost58406_2_2020 State2;
            public string Z;
            public double Xfact;
            public double Yfact;
            public KeyValuePair<double, double> Gost584001;
            public KeyValuePair<double, double> Gost584002;
            public BitumSelectCalculation.Gost58829_2020[] Gost58829_2020;
            public double Gost58829_2020NearestT;
        }

        /// <summary>
        /// Верхний слой покрытия.
        /// </summary>
        public class VSP : Layer
        {
            public double k;
            public double TK98;
        }

        /// <summary>
        /// Нижний слой покрытия (VSO false) или верхний слой основания (VSO true).
        /// </summary>
        public class NSPandVSO : Layer
        {
            public bool VSO;
            public double K;
            public double TH98;
            public double k;
            public double TK98;
            public double F;
            public double TKM98;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BitumSelectCalculationGost71009()
        {
        }

        /// <summary>
        /// The station table with Latitude and Longitude as numbers: the trailing hemisphere
        /// letter of the text ("46.40S") is stripped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Gost71009B1[] GetMetehoItems()
        {
            MetheoItem[] source = BitumSelectCalculation.MetheoItems;
            Gost71009B1[] items = new Gost71009B1[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                items[i].IndexVMO = source[i].VMO;
                items[i].Name = source[i].Name;
                items[i].Latitude = ValueConverter.StrToFloat(source[i].Latitude.Substring(0, source[i].Latitude.Length - 1));
                items[i].Longitude = ValueConverter.StrToFloat(source[i].Longitude.Substring(0, source[i].Longitude.Length - 1));
                items[i].T98 = source[i].T98;
                items[i].TM98 = source[i].TM98;
                items[i].State = source[i].State;
            }
            return items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Layer[] Calculate(Loading loading, double summNp, double summNpr, TrafficSpeed speed,
            IList<ConstructionLayer> layers, int metheoPost, ref double resultSummNp, ref double resultSummNpr)
        {
            Gost71009B1 metheoItem = GetMetehoItems()[metheoPost];
            List<Layer> result = new List<Layer>();
            for (int i = 0; i < layers.Count; i++)
            {
                ConstructionLayer constructionLayer = layers[i];
                if (!(constructionLayer.Material is RoadBedAsphalt))
                {
                    continue;
                }

                Layer layer;
                if (result.Count == 0)
                {
                    VSP vsp = new VSP();
                    vsp.k = double.NaN;
                    vsp.TK98 = double.NaN;
                    layer = vsp;
                }
                else
                {
                    NSPandVSO nspVso = new NSPandVSO();
                    nspVso.K = double.NaN;
                    nspVso.TH98 = double.NaN;
                    nspVso.k = double.NaN;
                    nspVso.TK98 = double.NaN;
                    nspVso.F = double.NaN;
                    nspVso.TKM98 = double.NaN;
                    layer = nspVso;
                }
                layer.Height = constructionLayer.Height;
                layer.T98 = metheoItem.T98;
                layer.TM98 = metheoItem.TM98;
                layer.Xfact = double.NaN;
                layer.Yfact = double.NaN;
                layer.Gost584001 = new KeyValuePair<double, double>(double.NaN, double.NaN);
                layer.Gost584002 = new KeyValuePair<double, double>(double.NaN, double.NaN);
                layer.Gost58829_2020 = new BitumSelectCalculation.Gost58829_2020[0];
                layer.Gost58829_2020NearestT = double.NaN;
                result.Add(layer);
            }
            return result.ToArray();
        }
    }
}
