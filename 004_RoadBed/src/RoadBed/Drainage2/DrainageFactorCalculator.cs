/*
 * Implements DrainingCalculator by reading drainage coefficients from fixed two-dimensional tables
 * and by evaluating closed-form formulas and nomogram lookups. Most table methods turn zone plus
 * terrain type into a row through GetZoneIx and ground type into a column, and throw
 * ArgumentException when either index is missing. The class keeps no instance state, and none of
 * its methods writes the static tables. CalculateHdr calls PoreFillingFactor repeatedly to refine
 * a porosity until its result falls below a grade. FakeLinked ground is looked up as a substitute
 * type, which differs between methods.
 */
using System;
using System.Runtime.CompilerServices;

using Nomograms;
using RoadBed.Calculations.Drainage;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Properties;

namespace RoadBed.Drainage2
{
    class DrainageFactorCalculator : DrainingCalculator
    {
        /// <summary>
        /// Has seven rows indexed by GetZoneIx; PikeFactor reads columns 0–1, and
        /// HydrologicalSuppliesFactor reads columns 2–3.
        /// </summary>
        private static double[,] pike_factor = new[,]
        {
            { 1.5, 1.5, 1, 1 },
            { 1.5, 1.6, 1.2, 1.2 },
            { 1.6, 1.7, 1.3, 1.2 },
            { 1.4, 1.5, 1, 1 },
            { 1.4, 1.5, 1.1, 1 },
            { 1.5, 1.6, 1.2, 1.1 },
            { 1.5, 1.3, 1.1, 1 },
        };

        /// <summary>
        /// Interpolation keys for PoreFillingFactor, descending from 0.40 to 0.28; key i pairs with
        /// column i of blockyPoreCorrections.
        /// </summary>
        private static double[] sandLoams = new[] {0.40, 0.36, 0.32, 0.28 };
        /// <summary>
        /// Grades that CalculateHdr walks in order, returning as soon as its result is below the
        /// current one.
        /// </summary>
        private static int[] blockyThicknessGrades = new[] { 10, 20, 30, 40, 50 };

        /// <summary>
        /// PoreFillingFactor picks a row from slopeDestiny bands (row 0 below 10, row 4 above 40)
        /// and walks the columns using sandLoams' length, so both must keep the same width.
        /// </summary>
        private static double[,] blockyPoreCorrections = new[,]
        {
            { 0.49, 0.59, 0.68, 0.78 },
            { 0.43, 0.52, 0.62, 0.71 },
            { 0.37, 0.46, 0.55, 0.65 },
            { 0.30, 0.40, 0.49, 0.58 },
            { 0.24, 0.33, 0.42, 0.51 },
        };

        /// <summary>
        /// Rows come from GetZoneIx and columns from the ground grouping in Q, which multiplies the
        /// entry by its underdrain factor.
        /// </summary>
        private static double[,] q_const = new[,]
        {
            { 2.5, 2, 3, 3.5 },
            { 3, 3, 4, 4.5 },
            { 3.5, 4, 4.5, 5 },
            { 1.5, 1.5, 2, 3 },
            { 2, 2, 2.5, 3 },
            { 2.5, 2.5, 3.5, 4 },
            { 2, 2, 2.5, 3 },
        };

        /// <summary>
        /// Same layout as q_const; Qgeneral returns the entry unscaled.
        /// </summary>
        private static double[,] general_q_const = new double[,]
        {
            { 15, 20, 35, 80 },
            { 25, 50, 80, 130 },
            { 60, 90, 130, 180 },
            { 10, 10, 15, 30 },
            { 15, 25, 30, 40 },
            { 25, 40, 50, 60 },
            { 20, 20, 30, 40 },
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetZoneIx(Zone roadBedZone, TerraType terraType)
        {
            switch (roadBedZone)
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
                        case TerraType.Type1: return 0;
                        case TerraType.Type2: return 1;
                        case TerraType.Type3: return 2;
                    }
                    break;
                case Zone.Zone_III_1:
                case Zone.Zone_III_2:
                case Zone.Zone_III_3:
                    switch (terraType)
                    {
                        case TerraType.Type1: return 3;
                        case TerraType.Type2: return 4;
                        case TerraType.Type3: return 5;
                    }
                    break;
                case Zone.Zone_IV:
                case Zone.Zone_V:
                    if (terraType == TerraType.Type3) return 6;
                    break;
            }

            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double PikeFactor(LinkedGroundType groundType, Zone roadBedZone, TerraType terraType)
        {
            // Here FakeLinked is read as LightLoam, whereas Q and Qgeneral read it as SiltySand.
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.LightLoam;
            }

            int zone = GetZoneIx(roadBedZone, terraType);
            int ground = -1;

            // Column 0 covers the loam and clay group and column 1 the silty and dusty group; any
            // other ground type keeps -1.
            switch (groundType)
            {
                case LinkedGroundType.LightLoam:
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    ground = 0;
                    break;
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    ground = 1;
                    break;
            }

            if (zone >= 0 && ground >= 0)
                return pike_factor[zone, ground];
            // Raised when the zone/terrain pair or the ground type has no table index.
            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double HydrologicalSuppliesFactor(LinkedGroundType groundType, Zone roadBedZone, TerraType terraType, Category category)
        {
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.LightLoam;
            }

            int zone = -1;
            int ground = -1;

            // The loam and clay group returns 1.0 before any zone lookup, so an unmapped zone does
            // not throw for these types.
            switch (groundType)
            {
                case LinkedGroundType.LightLoam:
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    return 1.0;
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    zone = GetZoneIx(roadBedZone, terraType);
                    ground = (category == Category.I || category == Category.II) ? 2 : 3;
                    break;
            }

            if (zone >= 0 && ground >= 0)
                return pike_factor[zone, ground];
            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double PoreFillingFactor(Zone roadBedZone, double ramp, double slopeDestiny)
        {
            // Zones IV and V return 0 before any lookup; CalculateHdr feeds this 0 back as its
            // porosity.
            if (roadBedZone == Zone.Zone_IV || roadBedZone == Zone.Zone_V)
                return 0;

            // Row 4 is the default for slopeDestiny above 40. Each band includes its upper bound,
            // so 20 picks row 1 and 20.5 picks row 2.
            int row = 4;

            if (slopeDestiny < 10)
            {
                row = 0;
            }
            else if (slopeDestiny <= 20)
            {
                row = 1;
            }
            else if (slopeDestiny <= 30)
            {
                row = 2;
            }
            else if (slopeDestiny <= 40)
            {
                row = 3;
            }

            // Builds a curve from the sandLoams keys to the chosen row's corrections and reads it
            // at ramp.
            LinearInterpolation interpolation = new LinearInterpolation();

            for (int i = 0; i < sandLoams.Length; i++)
            {
                interpolation.Add(sandLoams[i], blockyPoreCorrections[row, i]);
            }

            double result;
            // When the interpolation returns false, a ramp above 0.40 takes column 0 and any other
            // ramp takes the last column, the entry paired with key 0.28.
            if (!interpolation.Get(ramp, out result))
            {
                result = ramp > sandLoams[0] ? blockyPoreCorrections[row, 0] : blockyPoreCorrections[row, sandLoams.Length - 1];
            }

            // Zone III results are scaled by 0.8; a table value of 0.5, for example, becomes 0.4.
            return (roadBedZone == Zone.Zone_III_1 || roadBedZone == Zone.Zone_III_2 || roadBedZone == Zone.Zone_III_3) ? result * 0.8 : result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Q(LinkedGroundType groundType, Zone roadBedZone, TerraType terraType, double ramp, bool hasUnderdrain)
        {
            // FakeLinked is treated as SiltySand both for the zone II adjustments and for the
            // column lookup.
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.SiltySand;
            }

            // Outside zone II, k_deyst stays 1.0; inside, some ground types raise it to 1.2 when
            // hasUnderdrain is true.
            double k_deyst = 1.0;

            // Only the zone II subzones can change the table result. Some ground types return a
            // flat 1.5 once ramp reaches a threshold, and the others only change k_deyst.
            if (roadBedZone == Zone.Zone_II_1 || roadBedZone == Zone.Zone_II_2 || roadBedZone == Zone.Zone_II_3 || roadBedZone == Zone.Zone_II_4 || roadBedZone == Zone.Zone_II_5 || roadBedZone == Zone.Zone_II_6)
            {
                switch (groundType)
                {
                    case LinkedGroundType.LightClayLoam:
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        // Type3 terrain uses the higher threshold (2.2 against 1.6). At or above
                        // it, 1.5 is returned whatever hasUnderdrain is, and the table is skipped.
                        if (terraType == TerraType.Type3)
                        {
                            if (ramp >= 2.2)
                                return 1.5;
                        }
                        else
                        {
                            if (ramp >= 1.6)
                                return 1.5;
                        }

                        // Below the threshold, an underdrain always scales this group by 1.2.
                        if (hasUnderdrain)
                        {
                            k_deyst = 1.2;
                        }

                        break;

                    case LinkedGroundType.DustyLightClayLoam:
                    case LinkedGroundType.DustyHeavyClayLoam:
                        // For these types the underdrain factor applies only while ramp stays
                        // below 2.4 for Type3 or 1.8 otherwise; there is no flat return.
                        if (hasUnderdrain)
                        {
                            if (terraType == TerraType.Type3)
                            {
                                if (ramp < 2.4)
                                {
                                    k_deyst = 1.2;
                                }
                            }
                            else
                            {
                                if (ramp < 1.8)
                                {
                                    k_deyst = 1.2;
                                }
                            }
                        }

                        break;

                    case LinkedGroundType.LightLoam:
                        // Same pattern as the clay group, with lower thresholds of 1.1 for Type3
                        // and 0.9 otherwise.
                        if (terraType == TerraType.Type3)
                        {
                            if (ramp >= 1.1)
                                return 1.5;
                        }
                        else
                        {
                            if (ramp >= 0.9)
                                return 1.5;
                        }

                        if (hasUnderdrain)
                        {
                            k_deyst = 1.2;
                        }

                        break;

                    case LinkedGroundType.SiltySand:
                    case LinkedGroundType.DustyLoam:
                        // The underdrain factor applies only below ramp 1.5 for Type3 or 1.2 for
                        // the other terrains.
                        if (hasUnderdrain)
                        {
                            if (terraType == TerraType.Type3)
                            {
                                if (ramp < 1.5)
                                {
                                    k_deyst = 1.2;
                                }
                            }
                            else
                            {
                                if (ramp < 1.2)
                                {
                                    k_deyst = 1.2;
                                }
                            }
                        }

                        break;

                    case LinkedGroundType.HeavyDustyLoam:
                        // Uses the same thresholds as the dusty clay loams.
                        if (hasUnderdrain)
                        {
                            if (terraType == TerraType.Type3)
                            {
                                if (ramp < 2.4)
                                {
                                    k_deyst = 1.2;
                                }
                            }
                            else
                            {
                                if (ramp < 1.8)
                                {
                                    k_deyst = 1.2;
                                }
                            }
                        }

                        break;
                }
            }

            int zone = GetZoneIx(roadBedZone, terraType);
            int ground = -1;

            // Column 0 takes SiltySand and LightLoam, 1 the clay group, 2 the dusty clay loams,
            // and 3 DustyLoam and HeavyDustyLoam; Qgeneral uses the same mapping.
            switch (groundType)
            {
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.LightLoam:
                    ground = 0;
                    break;
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                    ground = 3;
                    break;
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    ground = 1;
                    break;
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    ground = 2;
                    break;
            }

            if (zone >= 0 && ground >= 0)
                return q_const[zone, ground] * k_deyst;
            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Qgeneral(LinkedGroundType groundType, Zone roadBedZone, TerraType terraType, double ramp)
        {
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.SiltySand;
            }

            int zone = GetZoneIx(roadBedZone, terraType);
            int ground = -1;

            // Same column mapping as Q, but the entry is returned with no multiplier.
            switch (groundType)
            {
                case LinkedGroundType.SiltySand:
                case LinkedGroundType.LightLoam:
                    ground = 0;
                    break;
                case LinkedGroundType.DustyLoam:
                case LinkedGroundType.HeavyDustyLoam:
                    ground = 3;
                    break;
                case LinkedGroundType.LightClayLoam:
                case LinkedGroundType.HeavyClayLoam:
                case LinkedGroundType.Clay:
                    ground = 1;
                    break;
                case LinkedGroundType.DustyLightClayLoam:
                case LinkedGroundType.DustyHeavyClayLoam:
                    ground = 2;
                    break;
            }

            if (zone >= 0 && ground >= 0)
                return general_q_const[zone, ground];
            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double ReducingFlowFactor(CalculationOptions options, Zone roadBedZone, LinkedGroundType groundType, TerraType terraType, ArrangementsType arrangements)
        {
            if (groundType == LinkedGroundType.FakeLinked)
            {
                groundType = LinkedGroundType.LightLoam;
            }

            // vstrb changes only when StrengtheningSides is flagged; dusty loams and unlisted
            // types keep 1.0.
            double vstrb = 1.0;

            if ((arrangements & ArrangementsType.StrengtheningSides) == ArrangementsType.StrengtheningSides)
            {
                switch (groundType)
                {
                    case LinkedGroundType.LightLoam:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                vstrb = 0.7;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                vstrb = 0.89;
                                break;
                        }
                        break;

                    case LinkedGroundType.LightClayLoam:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                vstrb = 0.75;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                vstrb = 0.9;
                                break;
                        }
                        break;

                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                vstrb = 0.8;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                vstrb = 0.95;
                                break;
                        }
                        break;

                    case LinkedGroundType.DustyLoam:
                    case LinkedGroundType.HeavyDustyLoam:
                        break;
                }
            }

            // alp is set first from MonolithicLayers and then from MonolithicLayers10. When both
            // flags are present, the second assignment is the one kept.
            double alp = 1.0;

            if ((arrangements & ArrangementsType.MonolithicLayers) ==
                ArrangementsType.MonolithicLayers)
            {
                switch (groundType)
                {
                    case LinkedGroundType.LightLoam:
                    case LinkedGroundType.LightClayLoam:
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                alp = 0.8;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                alp = 0.9;
                                break;
                        }
                        break;
                }
            }

            if ((arrangements & ArrangementsType.MonolithicLayers10) == ArrangementsType.MonolithicLayers10)
            {
                switch (groundType)
                {
                    case LinkedGroundType.LightLoam:
                    case LinkedGroundType.LightClayLoam:
                    case LinkedGroundType.HeavyClayLoam:
                    case LinkedGroundType.Clay:
                        switch (terraType)
                        {
                            case TerraType.Type1:
                                alp = 0.9;
                                break;
                            case TerraType.Type2:
                            case TerraType.Type3:
                                alp = 0.95;
                                break;
                        }
                        break;
                }
            }

            // The smaller factor is taken rather than the product. Example: LightLoam, Type1, with
            // StrengtheningSides and MonolithicLayers gives min(0.7, 0.8) = 0.7; with no flags the
            // result is 1.0.
            double e_nower = Math.Min(vstrb, alp);

            return e_nower;
        }

        /// <summary>
        /// Returns the larger root of h² + b·h + c = 0, where b = znam + h_j2 and c = h_j2·znam −
        /// ija, computed as −b/2 + √((b/2)² − c). A negative value under the root makes Math.Sqrt
        /// return NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double SaturationThickness(double ia, double ri, double qs, double skos, double banq, double rt, double sub, double lnat, double nar)
        {
            // The (qs − banq/2)·skos term enters scaled by 0.001.
            double znam = rt - sub / 2.0 + ((qs - banq / 2.0) * skos * 0.001);
            double h_j2 = ri * lnat;
            double ija = (ia * qs * qs) / nar;

            return -((znam + h_j2) / 2.0) + Math.Sqrt(Math.Pow((znam + h_j2) / 2.0, 2.0)
                                                      + ija
                                                      - h_j2 * znam);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double FullThickness(NotLinkedGroundType type, double petr, double lz, double la, double lt)
        {
            // The arguments are passed as petr, lt, lz, la, which is not the order of this
            // method's parameters. A failed lookup raises ArgumentException.
            if (NomogramTables.TryInterpolateByGroundType(
                type,
                petr,
                lt,
                lz,
                la,
                out var fullThickness))
                return fullThickness;

            throw new ArgumentException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double StockThickness(NotLinkedGroundType ground)
        {
            // Only these three sand types are mapped; any other NotLinkedGroundType throws.
            switch (ground)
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
        public override double WaterAccumulationFactor(double mossSuchest, double dopmoss, double petrIice, double hDstJel, double alpha, out string title)
        {
            // Assigned up front so the out parameter is set on every path. It changes only when
            // the ratio lookup reports extrapolation.
            title = string.Empty;

            // Returns 1.0 in four cases: both inputs are zero; mossSuchest is non-positive with
            // dopmoss non-negative; both are non-negative with mossSuchest not above dopmoss; or
            // both are non-positive with mossSuchest at least as large in magnitude.
            if (mossSuchest == 0 && dopmoss == 0 || (mossSuchest <= 0 && dopmoss >= 0) || (mossSuchest >= 0 && dopmoss >= 0 && mossSuchest <= dopmoss) || (mossSuchest <= 0 && dopmoss <= 0 && Math.Abs(mossSuchest) >= Math.Abs(dopmoss)))
            {
                return 1.0;
            }

            // Both magnitudes are scaled by 0.001 for the formulas below.
            double vsas = Math.Abs(mossSuchest) * 0.001;
            double vosn = Math.Abs(dopmoss) * 0.001;
            // Handles the opposite-sign case left after the first test. Example: mossSuchest 100,
            // dopmoss −50, petrIice 2, hDstJel 1, alpha 4 gives 1 + 2·2·(0.1 + 0.05)/8 = 1.075.
            if ((mossSuchest >= 0) && (dopmoss <= 0))
            {
                return 1.0 + (petrIice * (hDstJel + 1.0) * (vsas + vosn) / (2.0 * alpha));
            }

            // Covers the remaining same-sign cases. dopmoss is never zero here, because a zero
            // dopmoss with non-negative mossSuchest returns in the branch above, so the division
            // is defined.
            if (mossSuchest >= 0 && dopmoss >= 0 && dopmoss < mossSuchest || mossSuchest <= 0 && dopmoss <= 0 && Math.Abs(dopmoss) > Math.Abs(mossSuchest))
            {
                // Example: mossSuchest 60 and dopmoss 40 give k = 20/40 = 0.5.
                double k = Math.Abs(mossSuchest - dopmoss) / Math.Abs(dopmoss);
                double xpa = petrIice * vosn / alpha;

                if (NomogramTables.TryLookupByRatio(k, xpa, out double result, out bool extrapolated))
                {
                    if (extrapolated)
                    {
                        title = Resources.sPnstImage17Extrapolated;
                    }

                    return result;
                }
            }

            // Reached only when the ratio lookup fails.
            throw new ArgumentException();
        }

        /// <summary>
        /// Computes (intensity/(1000·ramp) + 0.3·q)/(1 − porosity)·100 and then steps through the
        /// grades 10 to 50. While the result is not below the current grade, PoreFillingFactor
        /// recomputes porosity with slopeDestiny just above that grade, and the result is
        /// recomputed. A ramp of 0 gives an infinite value rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double CalculateHdr(Zone roadBedZone, double intensity, double ramp, double q, double porosity)
        {
            double result = (intensity / (1000.0 * ramp) + 0.3 * q) / (1.0 - porosity) * 100.0;

            for (int i = 0; i < blockyThicknessGrades.Length; i++)
            {
                if (result < blockyThicknessGrades[i])
                {
                    return result;
                }

                // grade + 1 gives slopes 11, 21, 31, 41 and 51, which select rows 1–4 of
                // blockyPoreCorrections (51 also selects row 4). Example: a term of 0.07 with
                // porosity 0.3 gives 10, which is not below 10; in Zone_IV the porosity becomes 0,
                // the result becomes 7, and 7 is returned at the 20 grade.
                porosity = PoreFillingFactor(roadBedZone, ramp, blockyThicknessGrades[i] + 1);
                result = (intensity / (1000.0 * ramp) + 0.3 * q) / (1.0 - porosity) * 100.0;
            }

            // If the result never drops below a grade, the value computed in the 50-grade pass is
            // returned.
            return result;
        }
    }
}
