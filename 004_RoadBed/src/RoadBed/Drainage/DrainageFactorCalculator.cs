/*
 * Works out the coefficients used to size a road-bed drainage layer, using fixed tables and
 * closed-form formulas as overrides of DrainingCalculator. GetZoneIndex turns a climate zone and
 * terrain type into a row number that four of the tables share. Each lookup method then turns the
 * ground type into a column and throws ArgumentException when either index is missing. The tables
 * are static and only read here, so the class carries no per-instance state. CalculateHdr calls
 * PoreFillingFactor again and again to refine porosity, and two methods pass their work to
 * NomogramTables.
 */
using System;
using System.Runtime.CompilerServices;
using Nomograms;
using RoadBed.Calculations.Drainage;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

// ReSharper disable CheckNamespace
namespace RoadBed.Drainage
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Each method depends only on its arguments and the static tables, so calls can come in any
    /// order.
    /// </summary>
    internal class DrainageFactorCalculator : DrainingCalculator
    {
        /// <summary>
        /// One row per GetZoneIndex result (0..6). Columns 0 and 1 are pike factors for the
        /// loam/clay and silty/dusty ground groups. Columns 2 and 3 are hydrological supply factors
        /// for categories I–II and for the other categories.
        /// </summary>
        private static double[,] PikeAndSupplyFactors =
        {
            { 1.5, 1.5, 1, 1 },
            { 1.5, 1.6, 1.2, 1.2 },
            { 1.6, 1.7, 1.3, 1.2 },
            { 1.4, 1.5, 1, 1 },
            { 1.4, 1.5, 1.1, 1 },
            { 1.5, 1.6, 1.2, 1.1 },
            { 1.5, 1.3, 1.1, 1 }
        };

        /// <summary>
        /// Widths in descending order, one per column of PoreFillingFactors. They are the x values
        /// of the interpolation in PoreFillingFactor.
        /// </summary>
        private static double[] PoreFillingWidths = { 0.4, 0.36, 0.32, 0.28 };

        /// <summary>
        /// Upper bounds of the height bands that CalculateHdr steps through. Each value matches a
        /// band edge tested in PoreFillingFactor.
        /// </summary>
        private static int[] HdrThresholds = { 10, 20, 30, 40, 50 };

        /// <summary>
        /// Rows are effective-height bands (&lt;10, &lt;=20, &lt;=30, &lt;=40, above 40) and
        /// columns follow PoreFillingWidths. Within a column, values fall as the band rises, and
        /// within a row they grow as the width shrinks.
        /// </summary>
        private static double[,] PoreFillingFactors =
        {
            { 0.49, 0.59, 0.68, 0.78 },
            { 0.43, 0.52, 0.62, 0.71 },
            { 0.37, 0.46, 0.55, 0.65 },
            { 0.3, 0.4, 0.49, 0.58 },
            { 0.24, 0.33, 0.42, 0.51 }
        };

        /// <summary>
        /// Flow factors with rows by GetZoneIndex and columns picked by ground type in FlowFactor:
        /// 0 sandy/light loam, 1 clay loams and clay, 2 dusty clay loams, 3 dusty loams.
        /// </summary>
        private static double[,] FlowFactors =
        {
            { 2.5, 2, 3, 3.5 },
            { 3, 3, 4, 4.5 },
            { 3.5, 4, 4.5, 5 },
            { 1.5, 1.5, 2, 3 },
            { 2, 2, 2.5, 3 },
            { 2.5, 2.5, 3.5, 4 },
            { 2, 2, 2.5, 3 }
        };

        /// <summary>
        /// General flow values, indexed the same way as FlowFactors and read by Qgeneral.
        /// </summary>
        private static double[,] GeneralFlowFactors =
        {
            { 15, 20, 35, 80 },
            { 25, 50, 80, 130 },
            { 60, 90, 130, 180 },
            { 10, 10, 15, 30 },
            { 15, 25, 30, 40 },
            { 25, 40, 50, 60 },
            { 20, 20, 30, 40 }
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetZoneIndex(Zone zone, TerraType terraType)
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
                    switch (terraType)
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
                    switch (terraType)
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
                    // Zones IV and V with Type1 or Type2 fall through to -1.
                    if (terraType == TerraType.Type3) return 6;
                    break;
            }
            
            return -1;
        }

        /// <summary>
        /// Reads the pike factor from column 0 or 1 of PikeAndSupplyFactors. Example: Zone_II_1,
        /// Type2, DustyLoam gives row 1, column 1, so the result is 1.6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double PikeFactor(LinkedGroundType groundType, Zone zone, TerraType terraType)
        {
            // FakeLinked is priced as LightLoam, so it lands in column 0.
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.LightLoam;
            }

            var zoneIndex = GetZoneIndex(zone, terraType);
            var groundTypeIndex = -1;

            switch (groundType)
            {
                case LinkedGroundType.LightLoam:
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    groundTypeIndex = 0;
                    break;
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    groundTypeIndex = 1;
                    break;
            }

            // An unlisted ground type or an unmapped zone and terrain pair leaves an index at -1
            // and ends in the exception.
            if (zoneIndex >= 0 && groundTypeIndex >= 0)
            {
                return PikeAndSupplyFactors[zoneIndex, groundTypeIndex];
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// For the loam/clay group the result is 1 at once, before any zone check, so any zone is
        /// accepted. For the silty/dusty group it reads column 2 or 3. Example: Zone_III_2, Type3,
        /// Category.III gives row 5, column 3, which is 1.1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double HydrologicalSuppliesFactor(LinkedGroundType groundType, Zone zone, TerraType terraType, Category category)
        {
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.LightLoam;
            }

            var firstIndex = -1;
            var secondIndex = -1;

            switch (groundType)
            {
                case LinkedGroundType.LightLoam:
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    return 1;
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    firstIndex = GetZoneIndex(zone, terraType);
                    secondIndex = (category == Category.I || category == Category.II) ? 2 : 3;
                    break;
            }

            if (firstIndex >= 0 && secondIndex >= 0)
            {
                return PikeAndSupplyFactors[firstIndex, secondIndex];
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Gives the pore-filling factor for a layer width and effective height. The height picks a
        /// table row, the width is interpolated along that row, and zone III results are cut by
        /// 20%.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double PoreFillingFactor(Zone zone, double levelingLayerWidth, double effectiveLevelingLayerHeight)
        {
            // Zones IV and V always give 0, whatever the width and height.
            if (zone == Zone.Zone_IV || zone == Zone.Zone_V)
            {
                return 0;
            }

            // Starts in the top band (above 40). The chain below moves it down: 10 maps to band 1,
            // because only values under 10 reach band 0.
            var terraTypeIndex = 4;

            if (effectiveLevelingLayerHeight < 10)
            {
                terraTypeIndex = 0;
            }
            else if (effectiveLevelingLayerHeight <= 20)
            {
                terraTypeIndex = 1;
            }
            else if (effectiveLevelingLayerHeight <= 30)
            {
                terraTypeIndex = 2;
            }
            else if (effectiveLevelingLayerHeight <= 40)
            {
                terraTypeIndex = 3;
            }

            // A new interpolation is filled each call with the four (width, factor) points of the
            // chosen row.
            var interpolation = new LinearInterpolation();

            for (var index = 0; index < PoreFillingWidths.Length; index++)
            {
                interpolation.Add(PoreFillingWidths[index], PoreFillingFactors[terraTypeIndex, index]);
            }

            double result;

            // When the interpolation gives no value, the result is clamped to an end of the row. A
            // width above 0.4 takes column 0, and any other width takes column 3. Example: height
            // 15 and width 0.5 give 0.43.
            if (!interpolation.Get(levelingLayerWidth, out result))
            {
                result = levelingLayerWidth > PoreFillingWidths[0] ? PoreFillingFactors[terraTypeIndex, 0] : PoreFillingFactors[terraTypeIndex, PoreFillingWidths.Length - 1];
            }

            // Zone III scales the value, so the 0.43 above becomes 0.344.
            if (zone == Zone.Zone_III_1 || zone == Zone.Zone_III_2 || zone == Zone.Zone_III_3)
            {
                return 0.8 * result;
            }

            return result;
        }

        /// <summary>
        /// Returns FlowFactors times a water coefficient of 1 or 1.2. Zone II can lift the
        /// coefficient, or return 1.5 at once, depending on ground type, terrain type, water and
        /// plusWater. Example: Zone_II_2, Type1, Clay, water 1.0, plusWater true gives row 0,
        /// column 1, which is 2 × 1.2 = 2.4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double FlowFactor(LinkedGroundType groundType, Zone zone, TerraType terraType, double water, bool plusWater)
        {
            // FakeLinked is treated as SiltySand here, not LightLoam as in PikeFactor.
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.SiltySand;
            }

            var koefWater = 1d;

            // Only zone II subzones change the coefficient. Every other zone keeps it at 1 and
            // ignores water and plusWater.
            if (zone == Zone.Zone_II_1 || zone == Zone.Zone_II_2 || zone == Zone.Zone_II_3 || zone == Zone.Zone_II_4 || zone == Zone.Zone_II_5 || zone == Zone.Zone_II_6)
            {
                switch (groundType)
                {
                    case LinkedGroundType.HeavyDustyLoam:
                    case LinkedGroundType.DustyLightClayLoam:
                    case LinkedGroundType.DustyHeavyClayLoam:
                        // The water limit is 2.4 for Type3 and 1.8 otherwise. Below the limit,
                        // plusWater raises the coefficient.
                        if (terraType == TerraType.Type3)
                        {
                            if (water < 2.4)
                            {
                                if (plusWater) koefWater = 1.2;
                            }
                        }
                        else
                        {
                            if (water < 1.8)
                            {
                                if (plusWater) koefWater = 1.2;
                            }
                        }
                        break;
                    // Water at or above 0.9 (1.1 for Type3) returns 1.5 before the table lookup.
                    // The zone and terrain indices are then never checked, so this path does not
                    // throw.
                    case LinkedGroundType.LightLoam:
                        if (terraType == TerraType.Type3)
                        {
                            if (water >= 1.1)
                            {
                                return 1.5;
                            }
                        }
                        else
                        {
                            if (water >= 0.9)
                            {
                                return 1.5;
                            }
                        }
                        if (plusWater) koefWater = 1.2;
                        break;
                    case LinkedGroundType.SiltySand:
                    case LinkedGroundType.DustyLoam:
                        // For these grounds the coefficient rises only when plusWater is set and
                        // water is below 1.2 (1.5 for Type3).
                        if (plusWater)
                        {
                            if (terraType == TerraType.Type3)
                            {
                                if (water < 1.5)
                                {
                                    koefWater = 1.2;
                                }
                            }
                            else
                            {
                                if (water < 1.2)
                                {
                                    koefWater = 1.2;
                                }
                            }
                        }
                        break;
                    case LinkedGroundType.LightClayLoam:
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        // Same pattern as LightLoam, with limits 1.6 and 2.2 (Type3).
                        if (terraType == TerraType.Type3)
                        {
                            if (water >= 2.2)
                            {
                                return 1.5;
                            }
                        }
                        else
                        {
                            if (water >= 1.6)
                            {
                                return 1.5;
                            }
                        }
                        if (plusWater) koefWater = 1.2;
                        break;
                }
            }

            // Column mapping shared with Qgeneral: sandy 0, clay loams and clay 1, dusty clay
            // loams 2, dusty loams 3.
            var zoneIndex = GetZoneIndex(zone, terraType);
            var groundTypeIndex = -1;

            switch (groundType)
            {
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.LightLoam:
                case LinkedGroundType.FakeLinked:
                    groundTypeIndex = 0;
                    break;
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                    groundTypeIndex = 3;
                    break;
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    groundTypeIndex = 1;
                    break;
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    groundTypeIndex = 2;
                    break;
            }

            if (zoneIndex >= 0 && groundTypeIndex >= 0)
            {
                return FlowFactors[zoneIndex, groundTypeIndex] * koefWater;
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Reads GeneralFlowFactors with the same row and column mapping as FlowFactor. Example:
        /// Zone_III_1, Type2, HeavyDustyLoam gives row 4, column 3, which is 40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Qgeneral(LinkedGroundType groundType, Zone zone, TerraType terraType, double water)
        {
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.SiltySand;
            }

            var zoneIndex = GetZoneIndex(zone, terraType);
            var groundTypeIndex = -1;

            switch (groundType)
            {
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.LightLoam:
                    groundTypeIndex = 0;
                    break;
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                    groundTypeIndex = 3;
                    break;
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    groundTypeIndex = 1;
                    break;
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    groundTypeIndex = 2;
                    break;
            }

            if (zoneIndex >= 0 && groundTypeIndex >= 0)
            {
                return GeneralFlowFactors[zoneIndex, groundTypeIndex];
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Gives the flow reduction for drainage arrangements, passed as flags. Each chosen measure
        /// yields a factor at or below 1, and the smaller one wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double ReducingFlowFactor(CalculationOptions calculationOptions, Zone zone, LinkedGroundType linkedGroundType, TerraType terraType, ArrangementsType arrangements)
        {
            if (linkedGroundType == LinkedGroundType.FakeLinked)
            {
                linkedGroundType = LinkedGroundType.LightLoam;
            }

            // With no arrangements there is no reduction.
            if (arrangements == ArrangementsType.None)
            {
                return 1;
            }

            var strengtheningSidesFactor = 1d;

            // With side strengthening, dusty loams and any ground not listed keep 1. Type1 terrain
            // gets the stronger reduction.
            if ((arrangements & ArrangementsType.StrengtheningSides) == ArrangementsType.StrengtheningSides)
            {
                switch (linkedGroundType)
                {
                    case LinkedGroundType.DustyLoam:
                    case LinkedGroundType.HeavyDustyLoam:
                        break;
                    case LinkedGroundType.LightLoam:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                strengtheningSidesFactor = 0.7;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                strengtheningSidesFactor = 0.89;
                                break;
                        }
                        break;
                    case LinkedGroundType.LightClayLoam:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                strengtheningSidesFactor = 0.75;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                strengtheningSidesFactor = 0.9;
                                break;
                        }
                        break;
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                strengtheningSidesFactor = 0.8;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                strengtheningSidesFactor = 0.95;
                                break;
                        }
                        break;
                }
            }


            var monolithicLayerFactor = 1d;

            // Monolithic layers reduce flow only for the loam/clay group: 0.8 for Type1 and 0.9
            // otherwise.
            if ((arrangements & ArrangementsType.MonolithicLayers) == ArrangementsType.MonolithicLayers)
            {
                switch (linkedGroundType)
                {
                    case LinkedGroundType.LightLoam:
                    case LinkedGroundType.LightClayLoam:
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                monolithicLayerFactor = 0.8;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                monolithicLayerFactor = 0.9;
                                break;
                        }
                        break;
                }
            }


            // Runs after the MonolithicLayers block. When both flags are set and the ground
            // matches, this block's milder 0.9 or 0.95 replaces the earlier value.
            if ((arrangements & ArrangementsType.MonolithicLayers10) == ArrangementsType.MonolithicLayers10)
            {
                switch (linkedGroundType)
                {
                    case LinkedGroundType.LightLoam:
                    case LinkedGroundType.LightClayLoam:
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                monolithicLayerFactor = 0.9;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                monolithicLayerFactor = 0.95;
                                break;
                        }
                        break;
                }
            }


            // Example: StrengtheningSides with MonolithicLayers on LightLoam Type1 gives
            // Math.Min(0.7, 0.8), which is 0.7.
            return Math.Min(strengtheningSidesFactor, monolithicLayerFactor);
        }

        /// <summary>
        /// Takes the positive root of h² + (xb + uby)·h + (uby·xb − ud) = 0 as the saturation
        /// thickness.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double SaturationThickness(double filtrationFactor, double groutGroundWater, double uw, double underGroundDischarge, double hw, double bottomWidth,
            double levelingLayerHeight, double groutGroundHeight, double bottomArea)
        {
            // underGroundDischarge is divided by 1000 before it scales the discharge term.
            var xb = bottomWidth - levelingLayerHeight / 2 + (uw - hw / 2) * underGroundDischarge / 1000;
            var uby = groutGroundWater * groutGroundHeight;
            var ud = filtrationFactor * uw * uw / bottomArea;
            // A negative discriminant makes Math.Sqrt return NaN, and that NaN is returned as is.
            return -(xb + uby) / 2 + Math.Sqrt(Math.Pow((xb + uby) / 2, 2) + ud - uby * xb);
        }

        /// <summary>
        /// Reads the full thickness from the nomogram for the non-linked ground type. It throws
        /// ArgumentException when the nomogram reports no value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double FullThickness(NotLinkedGroundType notLinkedGroundType, double levelingLayerWidth, double levelingLayerHeight, double underGroundDischarge,
            double horizontalPermeability)
        {
            double fullThickness;

            if (NomogramTables.TryInterpolateByGroundType(notLinkedGroundType, levelingLayerWidth, horizontalPermeability, levelingLayerHeight, underGroundDischarge, out fullThickness))
            {
                return fullThickness;
            }

            throw new ArgumentException();
        }

        /// <summary>
        /// Gives the stock thickness for the three sand grades. Coarser sand gives a smaller value,
        /// and any other type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double StockThickness(NotLinkedGroundType notLinkedGroundType)
        {
            switch (notLinkedGroundType)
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

        /// <summary>
        /// Gives the water accumulation factor from the two cross-slope superelevations. Some slope
        /// patterns give 1, opposite signs use a closed formula, and same-sign growing slopes use a
        /// nomogram lookup. radius17Image is left empty unless that lookup reports extrapolation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double WaterAccumulationFactor(double superElevation1, double superElevation2, double w2, double lEp, double w, out string radius17Image)
        {
            radius17Image = string.Empty;

            // Returns 1 for: both zero, s1 <= 0 with s2 >= 0, both non-negative with s1 <= s2, or
            // both non-positive with |s1| >= |s2|.
            if ((superElevation1 == 0 && superElevation2 == 0) || (superElevation1 <= 0 && superElevation2 >= 0) ||
                (superElevation1 >= 0 && superElevation2 >= 0 && superElevation1 <= superElevation2) ||
                (superElevation1 <= 0 && superElevation2 <= 0 && Math.Abs(superElevation1) >= Math.Abs(superElevation2)))
            {
                return 1;
            }


            // Superelevations arrive in thousandths and are turned into plain ratios, so 20
            // becomes 0.02.
            var superelevationM1 = Math.Abs(superElevation1) / 1000;
            var superelevationM2 = Math.Abs(superElevation2) / 1000;

            // After the check above, only s1 >= 0 with s2 <= 0 still reaches this branch. Example:
            // s1 = 20, s2 = −10, w2 = 3, lEp = 2, w = 6 gives 1 + 3·3·0.03/12, which is 1.0225.
            if ((superElevation1 >= 0 && superElevation2 <= 0) || (superElevation1 <= 0 && superElevation2 >= 0))
            {
                return 1 + w2 * (lEp + 1) * (superelevationM1 + superelevationM2) / (2 * w);
            }

            // What is left is both slopes the same sign with |s2| below |s1|. Here s2 is never
            // zero, because s1 > 0 with s2 = 0 was taken by the branch above.
            if ((superElevation1 >= 0 && superElevation2 >= 0 && superElevation2 < superElevation1) ||
                (superElevation1 <= 0 && superElevation2 <= 0 && Math.Abs(superElevation2) > Math.Abs(superElevation1)))
            {
                // Example: s1 = 30, s2 = 20, w2 = 3, w = 6 gives ratio 10/20 = 0.5 and
                // relativeWidth 3·0.02/6 = 0.01.
                var ratio = Math.Abs(superElevation1 - superElevation2) / Math.Abs(superElevation2);
                var relativeWidth = w2 * superelevationM2 / w;

                double result;
                bool radius17Extrapolated;

                // The extrapolation flag only picks the image resource, and the looked-up value is
                // returned either way.
                if (NomogramTables.TryLookupByRatio(ratio, relativeWidth, out result, out radius17Extrapolated))
                {
                    if (radius17Extrapolated)
                    {
                        radius17Image = RoadBed.Calculations.Properties.Resources.sPnstImage17Extrapolated;
                    }

                    return result;
                }
            }

            // Reached when the nomogram lookup fails, or when comparisons with NaN inputs match no
            // branch.
            throw new ArgumentException();
        }

        /// <summary>
        /// Computes the percentage value (A/(1000·L) + 0.3·F)/(1 − porosity)·100. While it stays at
        /// or above the next threshold, it recomputes porosity for the next height band and tries
        /// again. Example: a numerator of 0.12 with porosity 0.4 gives 20, which is not under 10.
        /// Porosity then becomes 0.344 (zone III, width 0.5), the result becomes 18.29, and that
        /// passes the check at 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double CalculateHdr(Zone zone, double accumulationObjectWidth, double levelingObjectWidth, double fullThickness, double porosity)
        {
            var result = (accumulationObjectWidth / (1000 * levelingObjectWidth) + 0.3 * fullThickness) / (1 - porosity) * 100;

            for (var index = 0; index < HdrThresholds.Length; index++)
            {
                if (result < HdrThresholds[index])
                {
                    return result;
                }

                // Passing threshold + 1 as the height puts PoreFillingFactor in the band just
                // above the threshold: 11 falls in the <=20 band. In zones IV and V this porosity
                // is 0.
                porosity = PoreFillingFactor(zone, levelingObjectWidth, HdrThresholds[index] + 1);

                result = (accumulationObjectWidth / (1000 * levelingObjectWidth) + 0.3 * fullThickness) / (1 - porosity) * 100;
            }

            // If the value is still at or above 50 after the last band, the final recomputed value
            // is returned.
            return result;
        }
    }
}
