using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.BitumSelector
{
    /// <summary>
    /// The calculating half of the bitumen selection that 002's BitumSelectDialog calls: one
    /// CalculationItem per asphalt layer of the construction, handed back under "rItems".
    /// Only the steps the code itself fixes are worked: the station temperatures for the chosen
    /// reliability (T98/TM98 or T50/TM50), the depth H of each layer, the surface values of the top
    /// layer (H = 0: Tmax = Trmax, Tmin = Trmin), its grade on the sea_s3 grid and the sum X + |Y|.
    /// The depth coefficients K and F, the speed coefficient k, the traffic states, the letter Z and
    /// the GOST 58829 grades need limits and coefficients that no file holds; they stay NaN
    /// (or at their defaults, with an empty grade list) until that data is added.
    /// </summary>
    public partial class BitumSelectCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BitumSelectCalculation()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculationResult Calculate(Loading load, double fH, double fE, TrafficSpeed speed, SafetyPercent percent,
            IList<ConstructionLayer> layers, MetheoItem metheoItem, bool showWheel)
        {
            CalculationResult result = new CalculationResult();
            List<CalculationItem> items = new List<CalculationItem>();
            result.AppendValue("rItems", items);

            if (layers == null)
            {
                result.AppendError(Properties.Resources.sCalculationErrorConstruction);
                return result;
            }

            // The station values for the chosen reliability: T and TM of table A.1 (98%) or B.1 (50%).
            double trmax = metheoItem.T50;
            double trmin = metheoItem.TM50;
            if (percent == SafetyPercent.Percent98)
            {
                trmax = metheoItem.T98;
                trmin = metheoItem.TM98;
            }

            // H is the depth of the layer's top from the surface, cm.
            double depth = 0.0;
            for (int i = 0; i < layers.Count; i++)
            {
                ConstructionLayer layer = layers[i];
                if (layer.Material is RoadBedAsphalt)
                {
                    CalculationItem item = new CalculationItem();
                    item.LayerIndex = i;
                    item.H = depth;
                    item.Trmax = trmax;
                    item.Trmin = trmin;
                    item.K = double.NaN;
                    item.k = double.NaN;
                    item.F = double.NaN;
                    item.Tmax = double.NaN;
                    item.Tmaxcorrect = double.NaN;
                    item.Tmin = double.NaN;
                    item.XGost58400_1_2019 = double.NaN;
                    item.YGost58400_1_2019 = double.NaN;
                    item.XGost58400_2_2019 = double.NaN;
                    item.YGost58400_2_2019 = double.NaN;
                    item.Gost58400_1_Summ = double.NaN;
                    item.Gost58400_2_Summ = double.NaN;
                    item.Gost58829_2020 = new Gost58829_2020[0];
                    item.Gost58829_2020NearestT = double.NaN;

                    if (item.H.CompareValue(0) == 0)
                    {
                        // At the surface the temperatures are the station's own.
                        item.Tmax = item.Trmax;
                        item.Tmin = item.Trmin;
                        double x, y;
                        if (SelectGrade(sea_s3_temperature_values, item.Tmax, item.Tmin, out x, out y))
                        {
                            item.XGost58400_2_2019 = x;
                            item.YGost58400_2_2019 = y;
                        }
                        item.Gost58400_2_Summ = item.Tmax + Math.Abs(item.Tmin);
                    }

                    items.Add(item);
                }
                depth += layer.Height;
            }

            return result;
        }

        /// <summary>
        /// Grade on a temperature grid: the first X at or above the high temperature, and in that
        /// row the first (warmest) Y at or below the low temperature. False when the grid holds no
        /// such pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool SelectGrade(TemperatureValues[] grid, double tHigh, double tLow, out double x, out double y)
        {
            x = double.NaN;
            y = double.NaN;
            for (int i = 0; i < grid.Length; i++)
            {
                if (grid[i].X.CompareValue(tHigh) >= 0)
                {
                    for (int j = 0; j < grid[i].Y.Length; j++)
                    {
                        if (grid[i].Y[j].CompareValue(tLow) <= 0)
                        {
                            x = grid[i].X;
                            y = grid[i].Y[j];
                            return true;
                        }
                    }
                    return false;
                }
            }
            return false;
        }
    }
}
