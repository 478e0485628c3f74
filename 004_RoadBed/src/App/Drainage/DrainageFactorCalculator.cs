/*
 * Turns soil, climate-zone and terrain inputs into drainage-design factors and layer thicknesses,
 * mostly by looking values up in fixed tables. GetClimateRowIndex maps a zone and terrain type to
 * a table row, and each ground-type switch picks a column. Any combination left at -1 ends in
 * ArgumentException. FakeLinked ground is replaced before lookup: by LightLoam for the heaving,
 * water-supply and flow-reduction factors, and by SiltySand for both inflow values. CalculateHdr
 * calls PoreFillingFactor again with fixed thicknesses of 40 and 41 when its first result is too
 * thick.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using RoadBed.Calculations.Drainage;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Properties;

namespace App.Drainage
{
    // ReSharper disable once ClassNeverInstantiated.Global
    internal class DrainageFactorCalculator : DrainingCalculator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Int32 GetClimateRowIndex(Zone zone, TerraType terrainType)
        {
            switch (zone)
            {
                case Zone.Zone_I_1:
                case Zone.Zone_I_2:
                case Zone.Zone_I_3:
                case Zone.Zone_II_1:
                case Zone.Zone_II_2:
                case Zone.Zone_II_3:
                case Zone.Zone_II_4:
                case Zone.Zone_II_5:
                case Zone.Zone_II_6:
                    switch (terrainType)
                    {
                        case TerraType.Type1:
                            return 0;
                        case TerraType.Type2:
                            return 1;
                        case TerraType.Type3:
                            return 2;
                    }
                    break;
                case Zone.Zone_III_1:
                case Zone.Zone_III_2:
                case Zone.Zone_III_3:
                    switch (terrainType)
                    {
                        case TerraType.Type1:
                            return 3;
                        case TerraType.Type2:
                            return 4;
                        case TerraType.Type3:
                            return 5;
                    }
                    break;
                case Zone.Zone_IV:
                case Zone.Zone_V:
                    if (terrainType == TerraType.Type3)
                    {
                        return 6;
                    }
                    break;
            }
            return -1;
        }

        /// <summary>
        /// Rows follow GetClimateRowIndex. PikeFactor reads columns 0 and 1.
        /// HydrologicalSuppliesFactor reads columns 2 and 3 of this same table.
        /// </summary>
        private static readonly Double[,] HeavingFactorTable =
        {
            {1.5, 1.5, 1.00, 1.00},
            {1.5, 1.6, 1.20, 1.20},
            {1.6, 1.7, 1.30, 1.20},

            {1.4, 1.5, 1.00, 1.00},
            {1.4, 1.5, 1.10, 1.00},
            {1.5, 1.6, 1.20, 1.10},
            {1.5, 1.3, 1.10, 1.00}
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double PikeFactor(LinkedGroundType groundType, Zone zone, TerraType terrainType)
        {
            // FakeLinked is looked up as LightLoam, so it lands in column 0.
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.LightLoam;
            }
            var row = GetClimateRowIndex(zone, terrainType);
            var column = -1;
            // Ground types outside both groups keep column -1 and throw below. For example,
            // Zone_II_1, Type2 and Clay give row 1, column 0, which is 1.5.
            switch (groundType)
            {
                case LinkedGroundType.LightLoam:
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    column = 0;
                    break;
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    column = 1;
                    break;
            }
            if (row >= 0 && column >= 0)
            {
                return HeavingFactorTable[row, column];
            }
            throw new ArgumentException();
        }

        private static readonly Double[,] PoreFillingFactorTable =
        {
            {0.40, 0.50, 0.60, 0.70},
            {0.35, 0.40, 0.50, 0.60},
            {0.30, 0.35, 0.45, 0.55}
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double HydrologicalSuppliesFactor(LinkedGroundType groundType, Zone zone, TerraType terrainType, Category category)
        {
            // FakeLinked becomes LightLoam here, so it always gets the flat 1.0 below.
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.LightLoam;
            }
            var row = -1;
            var column = -1;
            switch (groundType)
            {
                case LinkedGroundType.LightLoam:
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    // The non-dusty group returns before the zone is checked, so even a zone with
                    // no row yields 1.0.
                    return 1.0;
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    row = GetClimateRowIndex(zone, terrainType);
                    column = category == Category.I || category == Category.II ? 2 : 3;
                    break;
            }
            if (row >= 0 && column >= 0)
            {
                return HeavingFactorTable[row, column];
            }
            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("ReSharper", "RedundantIfElseBlock")]
        public override Double PoreFillingFactor(Zone zone, Double porosity, Double thickness)
        {
            // Porosity bands are open at their lower bound: above 0.36 gives column 0, above 0.32
            // column 1, above 0.28 column 2, and anything else, including exactly 0.28, gives
            // column 3.
            var column = 3;
            if (porosity > 0.36)
            {
                column = 0;
            }
            else if (porosity > 0.32)
            {
                column = 1;
            }
            else if (porosity > 0.28)
            {
                column = 2;
            }
            // Thickness below 20 gives row 0, 20 to 40 inclusive row 1, and above 40 row 2. For
            // example, porosity 0.34 and thickness 30 give row 1, column 1, which is 0.40. The
            // zone is not consulted.
            var row = 2;
            if (thickness < 20)
            {
                row = 0;
            }
            else if (thickness <= 40)
            {
                row = 1;
            }

            return PoreFillingFactorTable[row, column];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double Q(LinkedGroundType groundType, Zone zone, TerraType terrainType, Double depth, Boolean option)
        {
            // Unlike most methods here, FakeLinked is treated as SiltySand, which takes column 0.
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.SiltySand;
            }
            // In the zone II subzones, LightLoam at depth 0.9 or more (1.1 for Type3) and the clay
            // group at 1.6 or more (2.2 for Type3) return a fixed 1.5 without using the table.
            if ((zone == Zone.Zone_II_1 || zone == Zone.Zone_II_2 || zone == Zone.Zone_II_3 || zone == Zone.Zone_II_4 || zone == Zone.Zone_II_5 || zone == Zone.Zone_II_6) && 
                ((groundType == LinkedGroundType.LightLoam && ((terrainType == TerraType.Type3 && depth >= 1.1) || (terrainType != TerraType.Type3 && depth >= 0.9))) || ((groundType == LinkedGroundType.LightClayLoam || groundType == LinkedGroundType.HeavyClayLoam || groundType == LinkedGroundType.Clay) && ((terrainType == TerraType.Type3 && depth >= 2.2) || (terrainType != TerraType.Type3 && depth >= 1.6)))))
            {
                return 1.5;
            }
            var row = GetClimateRowIndex(zone, terrainType);
            var column = -1;
            // Column mapping: SiltySand and LightLoam 0, the clay group 1, the dusty clay loams 2,
            // and the dusty loams 3. For example, Zone_III_1, Type1 and DustyLoam give row 3,
            // column 3, which is 3.0.
            switch (groundType)
            {
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.LightLoam:
                    column = 0;
                    break;
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                    column = 3;
                    break;
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    column = 1;
                    break;
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    column = 2;
                    break;
            }
            if (row >= 0 && column >= 0)
            {
                return InflowTable[row, column];
            }
            throw new ArgumentException();
        }

        /// <summary>
        /// Rows follow GetClimateRowIndex and columns follow the ground-type mapping in Q.
        /// </summary>
        private static readonly Double[,] InflowTable =
        {
            {2.5, 2.0, 3.0, 3.5},
            {3.0, 3.0, 4.0, 4.5},
            {3.5, 4.0, 4.5, 5.0},

            {1.5, 1.5, 2.0, 3.0},
            {2.0, 2.0, 2.5, 3.0},
            {2.5, 2.5, 3.5, 4.0},

            {2.0, 2.0, 2.5, 3.0}
        };

        /// <summary>
        /// Rows and columns are indexed the same way as InflowTable. Qgeneral reads it with the
        /// same column mapping as Q.
        /// </summary>
        private static readonly Double[,] GeneralInflowTable =
        {
            {15, 20, 35, 80},
            {25, 50, 80, 130},
            {60, 90, 130, 180},

            {10, 10, 15, 30},
            {15, 25, 30, 40},
            {25, 40, 50, 60},

            {20, 20, 30, 40}
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double Qgeneral(LinkedGroundType groundType, Zone zone, TerraType terrainType, Double depth)
        {
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.SiltySand;
            }
            // There is no depth override here; the table value is always used. For example,
            // Zone_I_1, Type2 and Clay give row 1, column 1, which is 50.
            var row = GetClimateRowIndex(zone, terrainType);
            var column = -1;
            switch (groundType)
            {
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.LightLoam:
                    column = 0;
                    break;
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                    column = 3;
                    break;
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    column = 1;
                    break;
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    column = 2;
                    break;
            }
            if (row >= 0 && column >= 0)
            {
                return GeneralInflowTable[row, column];
            }
            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double ReducingFlowFactor(CalculationOptions options, Zone zone, LinkedGroundType groundType, TerraType terrainType, ArrangementsType arrangements)
        {
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.LightLoam;
            }
            // NonActive is checked before any flag, so it means no reduction.
            if (arrangements == ArrangementsType.NonActive)
            {
                return 1.0;
            }
            Double sidesFactor = 1;
            // Dusty loams, SiltySand, the dusty clay loams and any terrain other than Type1 to
            // Type3 keep sidesFactor at 1.
            if ((arrangements & ArrangementsType.StrengtheningSides) == ArrangementsType.StrengtheningSides)
            {
                switch (groundType)
                {
                    case LinkedGroundType.DustyLoam:
                    case LinkedGroundType.HeavyDustyLoam:
                        break;
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        switch (terrainType)
                        {
                            case TerraType.Type1:
                                sidesFactor = 0.8;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                sidesFactor = 0.95;
                                break;
                        }
                        break;
                    case LinkedGroundType.LightLoam:
                        switch (terrainType)
                        {
                            case TerraType.Type1:
                                sidesFactor = 0.7;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                sidesFactor = 0.89;
                                break;
                        }
                        break;
                    case LinkedGroundType.LightClayLoam:
                        switch (terrainType)
                        {
                            case TerraType.Type1:
                                sidesFactor = 0.75;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                sidesFactor = 0.9;
                                break;
                        }
                        break;
                }
            }
            Double layersFactor = 1;
            // Only the loam and clay group gets a layer reduction. Every other ground type keeps
            // 1.
            if ((arrangements & ArrangementsType.MonolithicLayers) == ArrangementsType.MonolithicLayers)
            {
                switch (groundType)
                {
                    case LinkedGroundType.LightLoam:
                    case LinkedGroundType.LightClayLoam:
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        switch (terrainType)
                        {
                            case TerraType.Type1:
                                layersFactor = 0.8;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                layersFactor = 0.9;
                                break;
                        }
                        break;
                }
            }
            // The two reductions add, so the result equals sidesFactor plus layersFactor minus 1.
            // For example, LightLoam and Type1 with both flags give 0.7 and 0.8, so 1 - (0.3 +
            // 0.2) = 0.5.
            return 1 - (1 - sidesFactor + (1 - layersFactor));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double SaturationThickness(Double inflow, Double filtrationRatio, Double halfWidth, Double slope, Double drainWidth, Double layerDepth, Double layerThickness, Double stockThickness, Double filtrationCoefficient)
        {
            // The slope is scaled by 0.001 before it is multiplied by the horizontal distance from
            // the drain edge to halfWidth.
            var baseLevel = layerDepth - layerThickness / 2 + (halfWidth - drainWidth / 2) * slope * 0.001;
            var stock = filtrationRatio * stockThickness;
            var inflowTerm = inflow * halfWidth * halfWidth / filtrationCoefficient;
            // This is the larger root of h² + (base + stock)h + (stock·base - inflowTerm) = 0. A
            // negative discriminant makes Math.Sqrt return NaN.
            return -(baseLevel + stock) / 2 + Math.Sqrt(Math.Pow((baseLevel + stock) / 2, 2) + inflowTerm - stock * baseLevel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double FullThickness(NotLinkedGroundType groundType, Double saturationThickness, Double drainageLength, Double slope, Double inflow)
        {
            Double thickness;
            // The result comes entirely from nomogram interpolation for the ground type. A failed
            // interpolation becomes ArgumentException.
            if (Nomograms.NomogramTables.TryInterpolateByGroundType(groundType, saturationThickness, inflow, drainageLength, slope, out thickness))
            {
                return thickness;
            }
            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double StockThickness(NotLinkedGroundType groundType)
        {
            // Only the three sand grades have a value. Any other ground type throws.
            switch (groundType)
            {
                case NotLinkedGroundType.LargeSand:
                    return 0.1;
                case NotLinkedGroundType.AverageSand:
                    return 0.15;
                case NotLinkedGroundType.MinorSand:
                    return 0.2;
            }
            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double WaterAccumulationFactor(Double firstSlope, Double secondSlope, Double length, Double sideRatio, Double depth, out String note)
        {
            note = String.Empty;
            // Returns 1 when both slopes are zero, when the profile turns upward (first ≤ 0,
            // second ≥ 0), when both are non-negative and the second is at least as steep, or when
            // both are non-positive and the first is at least as steep.
            if (firstSlope == 0 && secondSlope == 0 || (firstSlope <= 0 && secondSlope >= 0) ||
                (firstSlope >= 0 && secondSlope >= 0 && firstSlope <= secondSlope) ||
                (firstSlope <= 0 && secondSlope <= 0 && Math.Abs(firstSlope) >= Math.Abs(secondSlope)))
            {
                return 1;
            }
            // Slopes are converted to gradients by their magnitude times 0.001, so the sign only
            // matters for choosing the branch.
            var firstGradient = Math.Abs(firstSlope) * 0.001;
            var secondGradient = Math.Abs(secondSlope) * 0.001;
            if (firstSlope >= 0 && secondSlope <= 0)
            {
                // For example, slopes 20 and -10, length 100, sideRatio 1.5 and depth 0.5 give
                // gradients 0.02 and 0.01. That is 1 + 100 · 2.5 · 0.03 / 1 = 8.5.
                return 1 + length * (sideRatio + 1) * (firstGradient + secondGradient) / (2 * depth);
            }
            // Earlier branches rule out a zero second slope here, so the division below has a
            // nonzero denominator.
            if ((firstSlope >= 0 && secondSlope >= 0 && secondSlope < firstSlope) || (firstSlope <= 0 && secondSlope <= 0 && Math.Abs(secondSlope) > Math.Abs(firstSlope)))
            {
                var slopeRatio = Math.Abs(firstSlope - secondSlope) / Math.Abs(secondSlope);
                var lengthRatio = length * secondGradient / depth;
                Double factor;
                Boolean extrapolated;
                if (Nomograms.NomogramTables.TryLookupByRatio(slopeRatio, lengthRatio, out factor, out extrapolated))
                {
                    // An extrapolated nomogram value is still returned, but the note tells the
                    // caller so.
                    if (extrapolated)
                    {
                        note = Resources.sPnstImage17Extrapolated;
                    }
                    return factor;
                }
            }
            // Reached when the nomogram lookup fails, or when the slopes fit none of the branches
            // above.
            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Double CalculateHdr(Zone zone, Double waterVolume, Double porosity, Double stockThickness, Double fillingFactor)
        {
            // The first pass uses the filling factor supplied by the caller. The result is then
            // compared with the same 20 and 40 thickness bands that PoreFillingFactor uses.
            var result = (waterVolume / (1000 * porosity) + 0.3 * stockThickness) / (1 - fillingFactor) * 100;
            if (result >= 20)
            {
                // Passing thickness 40 forces the factor into the 20–40 row of
                // PoreFillingFactorTable.
                fillingFactor = PoreFillingFactor(zone, porosity, 40);
                result = (waterVolume / (1000 * porosity) + 0.3 * stockThickness) / (1 - fillingFactor) * 100;
            }
            // This test applies to the recomputed value. For example, water 60, porosity 0.3,
            // stock 0.15 and factor 0.4 give 40.8, then 49 with factor 0.50, and finally about
            // 44.5 with factor 0.45 from thickness 41.
            if (result > 40)
            {
                fillingFactor = PoreFillingFactor(zone, porosity, 41);
                result = (waterVolume / (1000 * porosity) + 0.3 * stockThickness) / (1 - fillingFactor) * 100;
            }
            return result;
        }
    }
}
