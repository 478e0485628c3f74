/*
 * Answers chart lookups by sending each static entry point to a shared table instance, fetched
 * through Current() or GetInstance(), and passing back its value and extrapolation flag. Nine
 * entry points forward their arguments unchanged. InterpolateFromSources blends three tables by a
 * factor keyed at 1.0, 1.5 and 2.0. TryLookupScaled rescales its inputs and picks a table by the
 * divisor, and TryInterpolateByGroundType picks two tables by ground type and evaluates them at a
 * level keyed at 20 and 40. BaseNomogram and ExtrapolatedNomogram store curves as coordinate-pair
 * arrays for the inherited Nomogramm lookups and reset a flag kept on their shared instance before
 * each lookup.
 */
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

namespace Nomograms
{
    internal static partial class NomogramTables
    {
        /// <summary>
        /// Forwards to the shared BaseNomogram. Its TryGetByLines clears the instance flag first
        /// and copies it out only on success, so isExtrapolated is always false whenever this
        /// returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupBase(double x, double y, out double value, out bool isExtrapolated)
        {
            return BaseNomogram.Current().TryGetByLines(x, y, out value, out isExtrapolated);
        }

        /// <summary>
        /// Forwards to the shared ExtrapolatedNomogram, which rebuilds its ratio steps from the
        /// count of its Lines on every call. As with TryLookupBase, a failed lookup reports
        /// isExtrapolated as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupByCoords(double x, double y, out double value, out bool isExtrapolated)
        {
            return ExtrapolatedNomogram.Current().TryGetByCoords(x, y, out value, out isExtrapolated);
        }

        /// <summary>
        /// Passes x, y and depth straight to the ClayNomogram instance; the value, the flag and the
        /// success result come back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupWithDepth(double x, double y, double depth, out double value, out bool isExtrapolated)
        {
            return ClayNomogram.GetInstance().TryInterpolate(x, y, depth, out value, out isExtrapolated);
        }

        /// <summary>
        /// Same three-argument forwarding as TryLookupWithDepth, but against the CurveTables
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupWithDepthAlt(double x, double y, double depth, out double value, out bool isExtrapolated)
        {
            return CurveTables.GetInstance().TryInterpolate(x, y, depth, out value, out isExtrapolated);
        }

        /// <summary>
        /// Two-argument forwarding to the SiltNomogram instance; no depth takes part in this
        /// lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupSecondary(double x, double y, out double value, out bool isExtrapolated)
        {
            return SiltNomogram.GetInstance().TryInterpolate(x, y, out value, out isExtrapolated);
        }

        /// <summary>
        /// Three-argument forwarding to the GravelNomogram instance, with depth passed as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupSecondaryDepth(double x, double y, double depth, out double value, out bool isExtrapolated)
        {
            return GravelNomogram.GetInstance().TryInterpolate(x, y, depth, out value, out isExtrapolated);
        }

        /// <summary>
        /// Queries three tables at the same integer index and argument, places each successful
        /// result at a fixed key (1.0, 1.5 or 2.0), then asks LinearInterpolation for the value at
        /// factor. The flag is raised if any contributing table extrapolated. It is taken only from
        /// the sources, so it says nothing about whether factor lies outside 1.0 to 2.0. A table
        /// that fails adds no point, so the blend rests on whichever keys succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InterpolateFromSources(double factor, double argument, int index, out double value, out bool isExtrapolated)
        {
            // Starts false so that only a contributing source can raise it; the final Get never
            // touches it.
            isExtrapolated = false;
            var interpolation = new LinearInterpolation();
            // Receives each table's own flag and is reused across the three queries, so it must be
            // checked right after each one.
            var sourceExtrapolated = default(bool);
            // value is overwritten by each query, so its result is copied into interpolation at
            // once. The Add sits inside the success branch so that whatever a failing query leaves
            // in value is never recorded as a point.
            if (LowLoadNomogram.GetInstance().TryInterpolate(index, argument, out value, out sourceExtrapolated))
            {
                if (sourceExtrapolated) isExtrapolated = true;
                interpolation.Add(1.0, value);
            }

            // Second source at key 1.5; its flag is checked before the next query overwrites
            // sourceExtrapolated.
            if (MidLoadNomogram.GetInstance().TryInterpolate(index, argument, out value, out sourceExtrapolated))
            {
                if (sourceExtrapolated) isExtrapolated = true;
                interpolation.Add(1.5, value);
            }

            // Third source at key 2.0, the highest key, so any factor above 2.0 lies beyond all
            // gathered points.
            if (HighLoadNomogram.GetInstance().TryInterpolate(index, argument, out value, out sourceExtrapolated))
            {
                if (sourceExtrapolated) isExtrapolated = true;
                interpolation.Add(2.0, value);
            }

            // Get reassigns value, so the last table's raw result does not reach the caller.
            // Example: if all three tables succeed and factor is 1.25, the requested key lies
            // between the 1.0 and 1.5 points. A factor of 2.5 lies past the 2.0 point, and
            // whatever Get returns there is not marked as extrapolated by this method.
            if (interpolation.Get(factor, out value))
            {
                return true;
            }

            // Reached when Get reports failure. isExtrapolated keeps whatever the sources set, so
            // it can be true alongside a false return.
            return false;
        }

        /// <summary>
        /// Forwards an integer load and x to the TopNomogram instance unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupByLoad(int load, double x, out double value, out bool isExtrapolated)
        {
            return TopNomogram.GetInstance().TryInterpolate(load, x, out value, out isExtrapolated);
        }

        /// <summary>
        /// Same forwarding as TryLookupByLoad, against the BottomNomogram instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupByLoadAlt(int load, double x, out double value, out bool isExtrapolated)
        {
            return BottomNomogram.GetInstance().TryInterpolate(load, x, out value, out isExtrapolated);
        }

        /// <summary>
        /// Two-argument forwarding to the WideNomogram instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupByRatio(double x, double y, out double value, out bool isExtrapolated)
        {
            return WideNomogram.GetInstance().TryInterpolate(x, y, out value, out isExtrapolated);
        }

        /// <summary>
        /// Converts its inputs before the lookup: ratio is dividend over divisor, and scaled is
        /// milliValue divided by a thousand. Both tables receive scaled first and ratio second. The
        /// divisor alone chooses the table: 10.0 or less goes to ShortSpanNomogram, and anything
        /// above goes to BaseCourseNomogram through its TryGetValueAndExtrapolation method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryLookupScaled(double dividend, double divisor, double milliValue, out double value, out bool isExtrapolated)
        {
            // Computed before the branch, so a zero divisor gives infinity, or NaN when dividend
            // is also zero, with no exception. That case falls into the short branch because 0 is
            // not above 10.
            var ratio = dividend / divisor;
            // Example: milliValue 250 becomes 0.25. With dividend 30 and divisor 8 the ratio is
            // 3.75, so the short-span table is asked for (0.25, 3.75).
            var scaled = milliValue * 0.001;
            // The boundary is inclusive: divisor exactly 10.0 still uses the short-span table,
            // while 10.01 switches to the other one.
            if (divisor <= 10.0)
            {
                return ShortSpanNomogram.GetInstance().TryInterpolate(scaled, ratio, out value, out isExtrapolated);
            }

            // Divisor above 10.0. Example: dividend 60 and divisor 12 give ratio 5.0, looked up
            // together with the scaled value.
            return BaseCourseNomogram.GetInstance().TryGetValueAndExtrapolation(scaled, ratio, out value, out isExtrapolated);
        }

        /// <summary>
        /// Evaluates two tables at (argument, dividend / divisor), places their results at keys
        /// 20.0 and 40.0, and asks LinearExtrapolation for the value at level. MinorSand uses
        /// CapacityNomogram and MinorSiltNomogram; every other ground type uses MajorSandNomogram
        /// and FourthNomogramTable. The per-table extrapolation flags are received but dropped, and
        /// this method has no extrapolation output of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryInterpolateByGroundType(NotLinkedGroundType groundType, double dividend, double divisor, double argument, double level, out double value)
        {
            // One ratio serves both tables. A zero divisor yields infinity or NaN rather than
            // throwing.
            var ratio = dividend / divisor;
            // Collects at most two points, one for each table that succeeds.
            var extrapolation = new LinearExtrapolation();
            // Only MinorSand takes this pair of tables; every other value of the enum falls to the
            // else branch.
            if (groundType == NotLinkedGroundType.MinorSand)
            {
                // The capacity table is reached through TryGetValueAndExtrapolation while the
                // other three tables use TryInterpolate; the out-parameter pattern at this call
                // site is the same for all of them.
                if (CapacityNomogram.GetInstance().TryGetValueAndExtrapolation(argument, ratio, out value, out var extrapolated))
                {
                    extrapolation.Add(20.0, value);
                }

                // A failed query only drops its point. value is then overwritten by Get, so a
                // failed lookup's output never reaches the caller.
                if (MinorSiltNomogram.GetInstance().TryInterpolate(argument, ratio, out value, out extrapolated))
                {
                    extrapolation.Add(40.0, value);
                }
            }
            else
            {
                // Same key layout as the MinorSand branch: the first table goes at 20.0 and the
                // second at 40.0.
                if (MajorSandNomogram.GetInstance().TryInterpolate(argument, ratio, out value, out var extrapolated))
                {
                    extrapolation.Add(20.0, value);
                }

                if (FourthNomogramTable.GetInstance().TryInterpolate(argument, ratio, out value, out extrapolated))
                {
                    extrapolation.Add(40.0, value);
                }
            }

            // Get always sets value. Example: with points at 20.0 and 40.0, level 30 lies midway
            // between them and level 50 lies 10 beyond the 40.0 point. If only one table
            // succeeded, Get has a single point to work from.
            return extrapolation.Get(level, out value);
        }

        /// <summary>
        /// Holds four curves plus two scale lines as coordinate-pair tables and answers lookups
        /// through the inherited TryGetValueByLines, with Ratios as the values matched to the
        /// curves. The instance is created on first request and shared, so its IsExtrapolated flag
        /// is shared between callers too.
        /// </summary>
        private class BaseNomogram : Nomogramm
        {
            /// <summary>
            /// Set by Current on first use and returned by every later call.
            /// </summary>
            private static BaseNomogram Instance;

            /// <summary>
            /// Index 0 of Lines. Each row is an (x, y) pair. x rises by about 8 per row from 253.9
            /// to 1052.2, and y stays at 52.077037037037 for the first four rows before climbing to
            /// about 88.
            /// </summary>
            private static double[,] FlatCurve =
            {
                { 253.880912162162, 52.077037037037 },
                { 261.887668918919, 52.077037037037 },
                { 269.894425675676, 52.077037037037 },
                { 277.901182432432, 52.077037037037 },
                { 285.907939189189, 52.1883127572017 },
                { 293.914695945946, 52.2995884773663 },
                { 301.921452702703, 52.7446913580247 },
                { 309.817004504505, 53.4123456790123 },
                { 317.823761261261, 53.8574485596708 },
                { 325.830518018018, 53.9687242798354 },
                { 333.837274774775, 54.08 },
                { 341.844031531532, 54.1912757201646 },
                { 349.850788288288, 54.4138271604938 },
                { 357.74634009009, 54.9702057613169 },
                { 365.753096846847, 55.7491358024691 },
                { 373.648648648649, 56.639341563786 },
                { 381.54420045045, 57.4182716049383 },
                { 389.439752252252, 57.8633744855967 },
                { 397.446509009009, 58.1972016460905 },
                { 405.453265765766, 58.1972016460905 },
                { 413.460022522523, 58.1972016460905 },
                { 421.466779279279, 58.9761316872428 },
                { 429.362331081081, 59.6437860082305 },
                { 437.369087837838, 59.9776131687243 },
                { 445.375844594595, 60.4227160493827 },
                { 453.271396396396, 60.7565432098765 },
                { 461.278153153153, 60.9790946502058 },
                { 469.28490990991, 61.0903703703704 },
                { 477.291666666667, 61.3129218106996 },
                { 485.187218468468, 61.758024691358 },
                { 493.193975225225, 62.3144032921811 },
                { 501.089527027027, 62.7595061728395 },
                { 509.096283783784, 63.0933333333333 },
                { 517.103040540541, 63.5384362139918 },
                { 525.109797297297, 64.2060905349794 },
                { 533.116554054054, 64.7624691358025 },
                { 541.123310810811, 64.9850205761317 },
                { 549.130067567568, 65.0962962962963 },
                { 557.136824324324, 65.2075720164609 },
                { 565.143581081081, 65.5413991769547 },
                { 573.150337837838, 66.2090534979424 },
                { 581.157094594595, 66.7654320987654 },
                { 589.163851351351, 67.0992592592593 },
                { 597.170608108108, 67.3218106995885 },
                { 605.177364864865, 67.5443621399177 },
                { 613.072916666667, 67.8781893004115 },
                { 621.079673423423, 67.9894650205761 },
                { 629.08643018018, 68.1007407407407 },
                { 637.093186936937, 68.5458436213992 },
                { 644.988738738739, 69.4360493827161 },
                { 652.884290540541, 70.3262551440329 },
                { 660.891047297297, 70.6600823045268 },
                { 668.897804054054, 70.5488065843621 },
                { 676.904560810811, 70.5488065843621 },
                { 684.911317567568, 71.1051851851852 },
                { 692.806869369369, 71.7728395061728 },
                { 700.813626126126, 72.1066666666667 },
                { 708.820382882883, 72.1066666666667 },
                { 716.82713963964, 72.3292181069959 },
                { 724.833896396396, 72.8855967078189 },
                { 732.840653153153, 73.441975308642 },
                { 740.84740990991, 73.7758024691358 },
                { 748.854166666667, 74.1096296296296 },
                { 756.860923423423, 74.6660082304527 },
                { 764.756475225225, 75.2223868312757 },
                { 772.763231981982, 75.5562139917696 },
                { 780.769988738739, 75.7787654320988 },
                { 788.776745495495, 76.001316872428 },
                { 796.783502252252, 76.4464197530864 },
                { 804.790259009009, 76.8915226337449 },
                { 812.797015765766, 77.1140740740741 },
                { 820.803772522523, 77.3366255144033 },
                { 828.810529279279, 77.7817283950617 },
                { 836.706081081081, 78.3381069958848 },
                { 844.712837837838, 78.7832098765432 },
                { 852.719594594595, 79.0057613168724 },
                { 860.726351351351, 79.3395884773663 },
                { 868.621903153153, 79.7846913580247 },
                { 876.62865990991, 80.3410699588477 },
                { 884.524211711712, 80.6748971193416 },
                { 892.530968468468, 80.8974485596708 },
                { 900.537725225225, 81.12 },
                { 908.544481981982, 81.4538271604938 },
                { 916.551238738739, 81.8989300411523 },
                { 924.557995495496, 82.4553086419753 },
                { 932.564752252252, 82.9004115226337 },
                { 940.571509009009, 83.0116872427983 },
                { 948.578265765766, 83.122962962963 },
                { 956.585022522523, 83.4567901234568 },
                { 964.591779279279, 83.9018930041152 },
                { 972.598536036036, 84.2357201646091 },
                { 980.605292792793, 84.7920987654321 },
                { 988.500844594595, 85.682304526749 },
                { 996.285191441441, 86.5725102880658 },
                { 1004.2919481982, 87.0176131687243 },
                { 1012.29870495496, 87.1288888888889 },
                { 1020.30546171171, 87.0176131687243 },
                { 1028.31221846847, 87.0176131687243 },
                { 1036.31897522523, 87.5739917695473 },
                { 1044.21452702703, 88.1303703703704 },
                { 1052.22128378378, 88.0190946502058 }
            };

            /// <summary>
            /// Index 1 of Lines. x runs from 221.2 to 1052.9 while y climbs from 52.08 to 224.3,
            /// much steeper than FlatCurve over the same x range.
            /// </summary>
            private static double[,] UpperCurve =
            {
                { 221.186655405405, 52.077037037037 },
                { 227.191722972973, 55.0814814814815 },
                { 236.199324324324, 58.0859259259259 },
                { 243.205236486486, 60.0888888888889 },
                { 250.767173423423, 62.6482304526749 },
                { 257.217060810811, 65.0962962962963 },
                { 261.220439189189, 66.0977777777778 },
                { 268.226351351351, 68.1007407407407 },
                { 275.232263513513, 70.1037037037037 },
                { 281.237331081081, 72.1066666666667 },
                { 288.354448198198, 74.2209053497942 },
                { 296.02759009009, 76.4464197530864 },
                { 303.700731981982, 78.7832098765432 },
                { 311.485078828829, 81.0087242798354 },
                { 319.158220720721, 83.2342386831276 },
                { 326.720157657658, 85.682304526749 },
                { 334.282094594595, 88.1303703703704 },
                { 342.066441441441, 90.3558847736625 },
                { 349.739583333333, 92.2475720164609 },
                { 357.52393018018, 94.3618106995885 },
                { 365.197072072072, 96.476049382716 },
                { 372.870213963964, 98.3677366255144 },
                { 380.654560810811, 100.148148148148 },
                { 388.438907657658, 102.039835390947 },
                { 396.223254504505, 104.042798353909 },
                { 403.896396396396, 106.045761316872 },
                { 411.903153153153, 107.937448559671 },
                { 419.798704954955, 109.940411522634 },
                { 429.362331081081, 112.165925925926 },
                { 437.480292792793, 114.502716049383 },
                { 445.375844594595, 115.615473251029 },
                { 453.271396396396, 117.395884773663 },
                { 460.944538288288, 119.621399176955 },
                { 468.728885135135, 121.401810699588 },
                { 476.513231981982, 122.737119341564 },
                { 484.186373873874, 124.406255144033 },
                { 491.748310810811, 126.297942386831 },
                { 499.532657657658, 127.9670781893 },
                { 507.428209459459, 129.524938271605 },
                { 515.212556306306, 130.971522633745 },
                { 523.108108108108, 132.418106995885 },
                { 530.892454954955, 133.975967078189 },
                { 538.676801801802, 135.533827160494 },
                { 546.572353603604, 137.091687242798 },
                { 554.467905405405, 138.872098765432 },
                { 562.252252252252, 140.76378600823 },
                { 570.036599099099, 142.321646090535 },
                { 577.820945945946, 143.65695473251 },
                { 585.605292792793, 144.992263374486 },
                { 593.500844594595, 146.438847736626 },
                { 601.285191441442, 148.107983539095 },
                { 609.180743243243, 149.665843621399 },
                { 617.076295045045, 151.223703703704 },
                { 624.860641891892, 152.781563786008 },
                { 632.644988738739, 154.228148148148 },
                { 640.429335585585, 155.897283950617 },
                { 648.102477477477, 157.566419753086 },
                { 655.886824324324, 159.124279835391 },
                { 663.782376126126, 160.459588477366 },
                { 671.677927927928, 161.794897119342 },
                { 679.57347972973, 163.241481481481 },
                { 687.357826576577, 164.910617283951 },
                { 695.142173423423, 166.468477366255 },
                { 702.92652027027, 168.02633744856 },
                { 710.599662162162, 169.4729218107 },
                { 718.384009009009, 170.69695473251 },
                { 726.279560810811, 172.032263374486 },
                { 734.175112612613, 173.478847736626 },
                { 741.959459459459, 175.03670781893 },
                { 749.855011261261, 176.372016460905 },
                { 757.639358108108, 177.707325102881 },
                { 765.423704954955, 179.153909465021 },
                { 773.208051801802, 180.82304526749 },
                { 780.992398648649, 182.380905349794 },
                { 788.88795045045, 183.71621399177 },
                { 796.783502252252, 184.828971193416 },
                { 804.679054054054, 185.941728395062 },
                { 812.574605855856, 187.499588477366 },
                { 820.358952702703, 189.168724279835 },
                { 828.14329954955, 190.392757201646 },
                { 836.038851351351, 191.616790123457 },
                { 843.823198198198, 192.952098765432 },
                { 851.607545045045, 194.398683127572 },
                { 859.503096846847, 195.733991769547 },
                { 867.287443693694, 197.069300411523 },
                { 875.182995495495, 198.070781893004 },
                { 883.078547297297, 199.072263374486 },
                { 890.974099099099, 200.407572016461 },
                { 898.869650900901, 201.854156378601 },
                { 906.765202702703, 202.966913580247 },
                { 914.771959459459, 204.190946502058 },
                { 922.556306306306, 205.748806584362 },
                { 930.340653153153, 207.195390946502 },
                { 938.236204954955, 208.308148148148 },
                { 946.242961711712, 209.0870781893 },
                { 954.138513513514, 210.088559670782 },
                { 962.14527027027, 211.423868312757 },
                { 969.929617117117, 212.981728395062 },
                { 977.713963963964, 214.428312757202 },
                { 985.609515765766, 215.429794238683 },
                { 993.505067567568, 216.208724279835 },
                { 1001.40061936937, 217.210205761317 },
                { 1009.29617117117, 218.322962962963 },
                { 1017.19172297297, 219.435720164609 },
                { 1025.19847972973, 220.325925925926 },
                { 1033.09403153153, 221.216131687243 },
                { 1040.98958333333, 222.328888888889 },
                { 1047.88429054054, 223.33037037037 },
                { 1052.88851351351, 224.331851851852 }
            };

            /// <summary>
            /// Index 2 of Lines. It starts at x 236.2 with the same y of 52.08 and rises to about
            /// 387.6 by x 1049.4.
            /// </summary>
            private static double[,] MidCurve =
            {
                { 236.199324324324, 52.077037037037 },
                { 240.202702702703, 55.0814814814815 },
                { 245.206925675676, 59.0874074074074 },
                { 251.211993243243, 62.0918518518519 },
                { 258.217905405405, 66.0977777777778 },
                { 266.224662162162, 71.1051851851852 },
                { 274.231418918919, 76.1125925925926 },
                { 279.680461711712, 79.7846913580247 },
                { 286.352759009009, 84.1244444444444 },
                { 295.249155405405, 89.1318518518519 },
                { 299.919763513514, 92.5813991769547 },
                { 306.814470720721, 96.5873251028807 },
                { 313.709177927928, 100.593251028807 },
                { 320.603885135135, 104.599176954733 },
                { 327.609797297297, 108.493827160494 },
                { 334.726914414414, 112.277201646091 },
                { 341.732826576577, 116.060576131687 },
                { 348.738738738739, 119.955226337449 },
                { 355.855855855856, 123.627325102881 },
                { 363.084177927928, 127.188148148148 },
                { 370.201295045045, 130.86024691358 },
                { 376.984797297297, 134.977448559671 },
                { 383.54588963964, 139.205925925926 },
                { 390.440596846847, 142.655473251029 },
                { 397.668918918919, 145.548641975309 },
                { 404.786036036036, 148.886913580247 },
                { 411.791948198198, 152.33646090535 },
                { 419.02027027027, 155.786008230453 },
                { 426.248592342342, 159.34683127572 },
                { 433.476914414414, 163.018930041152 },
                { 440.705236486486, 166.468477366255 },
                { 448.044763513514, 169.695473251029 },
                { 455.384290540541, 172.922469135802 },
                { 462.612612612613, 176.372016460905 },
                { 469.840934684685, 179.932839506173 },
                { 476.958051801802, 183.604938271605 },
                { 484.075168918919, 187.054485596708 },
                { 491.414695945946, 190.058930041152 },
                { 498.976632882883, 192.840823045267 },
                { 506.427364864865, 195.845267489712 },
                { 513.655686936937, 199.072263374486 },
                { 520.995213963964, 202.299259259259 },
                { 528.223536036036, 205.637530864198 },
                { 535.451858108108, 208.975802469136 },
                { 542.90259009009, 212.202798353909 },
                { 550.242117117117, 215.541069958848 },
                { 557.470439189189, 218.879341563786 },
                { 564.921171171171, 221.995061728395 },
                { 572.371903153153, 224.99950617284 },
                { 579.71143018018, 228.003950617284 },
                { 587.050957207207, 231.008395061728 },
                { 594.501689189189, 233.901563786008 },
                { 602.174831081081, 236.572181069959 },
                { 609.736768018018, 239.354074074074 },
                { 617.1875, 242.135967078189 },
                { 624.638231981982, 244.917860082305 },
                { 632.088963963964, 248.033580246914 },
                { 639.317286036036, 251.260576131687 },
                { 646.656813063063, 254.265020576132 },
                { 654.107545045045, 257.158189300411 },
                { 661.558277027027, 260.162633744856 },
                { 669.009009009009, 263.055802469136 },
                { 676.570945945946, 265.837695473251 },
                { 684.132882882883, 268.508312757202 },
                { 691.69481981982, 271.178930041152 },
                { 699.256756756757, 273.738271604938 },
                { 706.818693693694, 276.18633744856 },
                { 714.269425675676, 278.85695473251 },
                { 721.608952702703, 281.638847736626 },
                { 729.17088963964, 284.309465020576 },
                { 736.732826576576, 286.868806584362 },
                { 744.183558558559, 289.650699588477 },
                { 751.745495495495, 292.543868312757 },
                { 759.196227477477, 295.437037037037 },
                { 766.758164414415, 298.107654320988 },
                { 774.208896396396, 300.889547325103 },
                { 781.659628378378, 303.671440329218 },
                { 789.33277027027, 306.230781893004 },
                { 797.005912162162, 308.79012345679 },
                { 804.456644144144, 311.460740740741 },
                { 812.018581081081, 314.131358024691 },
                { 819.580518018018, 316.690699588477 },
                { 827.47606981982, 318.804938271605 },
                { 835.149211711712, 321.364279835391 },
                { 840.709459459459, 324.48 },
                { 848.716216216216, 326.482962962963 },
                { 854.721283783784, 329.487407407407 },
                { 862.616835585585, 331.824197530864 },
                { 870.401182432432, 333.604609053498 },
                { 878.074324324324, 336.052674897119 },
                { 885.747466216216, 338.612016460905 },
                { 893.309403153153, 341.060082304527 },
                { 900.87134009009, 343.619423868313 },
                { 908.766891891892, 345.844938271605 },
                { 916.662443693694, 348.070452674897 },
                { 919.108952702703, 348.738106995885 },
                { 926.22606981982, 352.410205761317 },
                { 934.232826576577, 353.300411522634 },
                { 941.683558558559, 356.193580246914 },
                { 949.35670045045, 358.419094650206 },
                { 957.029842342342, 360.867160493827 },
                { 964.702984234234, 363.203950617284 },
                { 972.376126126126, 365.318189300412 },
                { 980.049268018018, 367.432427983539 },
                { 987.72240990991, 369.769218106996 },
                { 995.395551801802, 372.106008230453 },
                { 1003.17989864865, 374.44279835391 },
                { 1010.85304054054, 376.779588477366 },
                { 1018.63738738739, 378.893827160494 },
                { 1026.42173423423, 380.785514403292 },
                { 1034.09487612613, 382.788477366255 },
                { 1041.87922297297, 384.902716049383 },
                { 1049.44115990991, 387.573333333333 }
            };

            /// <summary>
            /// Index 3 of Lines. It shares its first row with MidCurve and rises fastest of the
            /// four, reaching y 516.3 at x 1049.6.
            /// </summary>
            private static double[,] LowerCurve =
            {
                { 236.199324324324, 52.077037037037 },
                { 238.201013513514, 54.08 },
                { 242.204391891892, 58.0859259259259 },
                { 248.654279279279, 62.9820576131687 },
                { 254.659346846847, 67.7669135802469 },
                { 260.33079954955, 73.441975308642 },
                { 266.002252252252, 79.0057613168724 },
                { 271.896114864865, 84.3469958847737 },
                { 278.234797297297, 89.2431275720165 },
                { 283.90625, 94.8069135802469 },
                { 290.244932432432, 99.7030452674897 },
                { 296.583614864865, 104.599176954733 },
                { 302.699887387387, 109.717860082305 },
                { 308.927364864865, 114.725267489712 },
                { 315.043637387387, 119.621399176955 },
                { 321.271114864865, 124.406255144033 },
                { 327.832207207207, 128.968559670782 },
                { 334.39329954955, 133.419588477366 },
                { 340.620777027027, 138.315720164609 },
                { 346.848254504505, 143.211851851852 },
                { 353.298141891892, 147.99670781893 },
                { 359.525619369369, 152.892839506173 },
                { 365.641891891892, 158.011522633745 },
                { 372.091779279279, 162.685102880658 },
                { 378.875281531532, 166.913580246914 },
                { 385.547578828829, 171.142057613169 },
                { 391.997466216216, 175.815637860082 },
                { 398.336148648649, 180.82304526749 },
                { 404.786036036036, 185.607901234568 },
                { 411.235923423423, 190.281481481482 },
                { 417.463400900901, 195.06633744856 },
                { 423.913288288288, 199.628641975309 },
                { 430.585585585586, 203.968395061728 },
                { 437.369087837838, 208.196872427984 },
                { 443.93018018018, 212.870452674897 },
                { 450.491272522523, 217.544032921811 },
                { 457.274774774775, 221.661234567901 },
                { 464.058277027027, 225.667160493827 },
                { 470.619369369369, 230.229465020576 },
                { 476.958051801802, 235.014320987654 },
                { 483.519144144144, 239.576625514403 },
                { 490.302646396396, 243.693827160494 },
                { 497.197353603604, 247.588477366255 },
                { 504.314470720721, 251.371851851852 },
                { 511.209177927928, 255.377777777778 },
                { 517.99268018018, 259.606255144033 },
                { 524.776182432432, 263.723456790123 },
                { 531.782094594595, 267.618106995885 },
                { 538.788006756757, 271.512757201646 },
                { 545.682713963964, 275.518683127572 },
                { 552.688626126126, 279.524609053498 },
                { 559.694538288288, 283.530534979424 },
                { 566.589245495495, 287.53646090535 },
                { 573.483952702703, 291.542386831276 },
                { 580.37865990991, 295.659588477366 },
                { 587.273367117117, 299.776790123457 },
                { 594.168074324324, 303.782716049383 },
                { 601.173986486486, 307.677366255144 },
                { 608.068693693694, 311.572016460905 },
                { 615.185810810811, 315.355390946502 },
                { 622.191722972973, 319.361316872428 },
                { 627.529560810811, 322.477037037037 },
                { 633.868243243243, 326.149135802469 },
                { 641.318975225225, 329.264855967078 },
                { 648.436092342342, 332.93695473251 },
                { 655.33079954955, 336.831604938272 },
                { 662.114301801802, 340.948806584362 },
                { 669.009009009009, 344.843456790123 },
                { 676.126126126126, 348.515555555556 },
                { 683.354448198198, 352.076378600823 },
                { 690.693975225225, 355.525925925926 },
                { 697.922297297297, 358.975473251029 },
                { 705.150619369369, 362.425020576132 },
                { 712.378941441442, 365.985843621399 },
                { 719.496058558559, 369.657942386831 },
                { 726.501970720721, 373.441316872428 },
                { 733.507882882883, 377.447242798354 },
                { 740.513795045045, 381.341893004115 },
                { 747.853322072072, 384.680164609053 },
                { 755.081644144144, 388.018436213992 },
                { 761.642736486487, 391.579259259259 },
                { 767.647804054054, 394.583703703704 },
                { 771.651182432433, 396.586666666667 },
                { 776.210585585586, 398.478353909465 },
                { 782.882882882883, 402.818106995885 },
                { 790.111204954955, 406.156378600823 },
                { 797.450731981982, 409.494650205761 },
                { 804.567849099099, 412.944197530864 },
                { 811.573761261261, 416.727572016461 },
                { 818.690878378378, 420.399670781893 },
                { 826.14161036036, 423.404115226337 },
                { 833.703547297297, 425.963456790123 },
                { 841.043074324324, 428.856625514403 },
                { 848.160191441441, 432.306172839506 },
                { 855.166103603604, 435.978271604938 },
                { 862.283220720721, 439.316543209877 },
                { 869.622747747748, 442.54353909465 },
                { 876.85106981982, 445.770534979424 },
                { 884.190596846847, 449.108806584362 },
                { 891.641328828829, 452.335802469136 },
                { 898.980855855856, 455.34024691358 },
                { 906.653997747748, 458.010864197531 },
                { 914.54954954955, 460.570205761317 },
                { 921.666666666667, 463.908477366255 },
                { 924.001970720721, 464.576131687243 },
                { 930.896677927928, 468.693333333333 },
                { 938.236204954955, 471.920329218107 },
                { 945.798141891892, 474.479670781893 },
                { 953.248873873874, 477.484115226337 },
                { 960.588400900901, 480.599835390946 },
                { 967.927927927928, 483.938106995885 },
                { 975.267454954955, 487.165102880658 },
                { 982.829391891892, 490.058271604938 },
                { 990.280123873874, 492.840164609053 },
                { 997.842060810811, 495.622057613169 },
                { 1005.40399774775, 498.403950617284 },
                { 1012.74352477477, 501.408395061728 },
                { 1020.0830518018, 504.524115226337 },
                { 1027.42257882883, 507.639835390946 },
                { 1034.76210585586, 511.089382716049 },
                { 1041.99042792793, 514.205102880658 },
                { 1049.55236486486, 516.319341563786 }
            };

            /// <summary>
            /// Index 4, passed as the first of the two index arguments in TryGetByLines. It maps
            /// first-column values from 102.1 to 1094.9 onto 0.6 to 1.8 in steps of 0.2.
            /// </summary>
            private static double[,] RatioCurve =
            {
                { 102.086148648649, 0.6 },
                { 266.224662162162, 0.8 },
                { 429.362331081081, 1.0 },
                { 598.505067567567, 1.2 },
                { 763.644425675676, 1.4 },
                { 928.783783783784, 1.6 },
                { 1094.92398648649, 1.8 }
            };

            /// <summary>
            /// Index 5, the last entry of Lines and the second index argument. It maps first-column
            /// values from 52.08 to 609.9 onto 0.0 to 0.12 in steps of 0.02. Its first entry equals
            /// the y value that all four curves start at.
            /// </summary>
            private static double[,] DepthCurve =
            {
                { 52.077037037037, 0.0 },
                { 144.213333333333, 0.02 },
                { 238.352592592593, 0.04 },
                { 330.488888888889, 0.06 },
                { 426.631111111111, 0.08 },
                { 517.765925925926, 0.1 },
                { 609.902222222222, 0.12 }
            };

            /// <summary>
            /// Order matters. TryGetByLines picks the two scale lines as Lines.Length - 2 and
            /// Lines.Length - 1, so RatioCurve and DepthCurve have to stay last; appending a curve
            /// after them would shift both indices onto other tables.
            /// </summary>
            private static double[][,] Lines =
            {
                FlatCurve, UpperCurve, MidCurve, LowerCurve, RatioCurve, DepthCurve
            };

            /// <summary>
            /// Ascending, and its count matches the four curves ahead of the two scale lines. This
            /// is the same count that ExtrapolatedNomogram derives as Lines.Length - 2.
            /// </summary>
            private static readonly double[] Ratios = { 0.75, 0.80, 0.85, 0.90 };

            /// <summary>
            /// Creates the instance on the first call through the null check and returns that same
            /// object on every later call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static BaseNomogram Current()
            {
                if (Instance == null)
                {
                    Instance = new BaseNomogram();
                }

                return Instance;
            }

            /// <summary>
            /// Hands the inherited lookup the table at index. Indices 0 to 5 are valid; any other
            /// index throws IndexOutOfRangeException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override double[,] GetLine(int index)
            {
                return Lines[index];
            }

            /// <summary>
            /// Returns the inherited lookup's value and copies the instance flag into
            /// isExtrapolated only on success. On failure the flag is reported as false, whatever
            /// the lookup left in IsExtrapolated.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool TryGetByLines(double x, double y, out double value, out bool isExtrapolated)
            {
                // Cleared first because the instance is shared; otherwise a true left by an
                // earlier lookup would be reported for this one.
                IsExtrapolated = false;
                // Passes 4 and 5 as the two line indices, which are RatioCurve and DepthCurve,
                // with x and y as the query point.
                if (TryGetValueByLines(Ratios, Lines.Length - 2, Lines.Length - 1, x, y, out value))
                {
                    isExtrapolated = IsExtrapolated;
                    return true;
                }

                isExtrapolated = false;
                return false;
            }
        }

        private partial class ExtrapolatedNomogram : Nomogramm
        {
            /// <summary>
            /// Shared instance created by Current on first use. Because it is reused,
            /// IsExtrapolated is shared by all TryLookupByCoords callers.
            /// </summary>
            private static ExtrapolatedNomogram Instance;

            private static double[,] dbj;
            private static double[,] dbk;
            private static double[,] dbl;
            private static double[,] dbm;
            private static double[,] dbn;
            private static double[,] dbo;
            private static double[,] dbp;
            private static double[,] dbq;
            private static double[,] dbr;
            private static double[,] dbs;
            private static double[,] dbt;
            private static double[,] dbu;
            private static double[,] dbv;
            private static double[,] dbw;
            private static double[,] dbx;
            private static double[,] dby;
            private static double[,] dbz;
            private static double[,] dca;
            private static double[,] dcb;
            private static double[,] dcc;
            private static double[,] dcd;
            private static double[,] dce;
            private static double[,] dcf;
            private static double[,] dcg;
            private static double[,] dch;
            private static double[,] dci;
            private static double[,] dcj;
            private static double[,] dck;
            private static double[,] dcl;
            private static double[,] dcm;
            private static double[,] dcn;
            private static double[,] dco;
            private static double[,] dcp;
            private static double[,] dcq;
            private static double[,] dcr;
            private static double[,] dcs;
            private static double[,] dct;
            private static double[,] dcu;
            private static double[,] dcv;
            private static double[,] dcw;
            private static double[,] dcx;
            private static double[,] dcy;
            private static double[,] dcz;
            private static double[,] dda;
            private static double[,] ddb;
            private static double[,] ddc;
            private static double[,] ddd;
            private static double[,] dde;
            private static double[,] ddf;
            private static double[,] ddg;
            private static double[,] ddh;
            private static double[,] ddi;
            private static double[,] ddj;
            private static double[,] ddk;
            private static double[,] ddl;
            private static double[,] ddm;
            private static double[,] ddn;
            private static double[,] ddo;
            private static double[,] ddp;
            private static double[,] ddq;
            private static double[,] ddr;
            private static double[,] dds;
            private static double[,] ddt;
            private static double[,] ddu;
            private static double[,] ddv;
            private static double[,] ddw;
            private static double[,] ddx;
            private static double[,] ddy;
            private static double[,] ddz;
            private static double[,] dea;
            private static double[,] deb;
            private static double[,] dec;
            private static double[,] ded;
            private static double[,] dee;
            private static double[,] def;
            private static double[,] deg;
            private static double[,] deh;
            private static double[,] dei;
            private static double[,] dej;
            private static double[,] dek;
            private static double[,] del;
            private static double[,] dem;
            private static double[,] den;
            private static double[,] deo;
            private static double[,] dep;
            private static double[,] deq;
            private static double[,] der;
            private static double[,] des;
            private static double[,] det;
            private static double[,] deu;
            private static double[,] dev;
            private static double[,] dew;
            private static double[,] dex;
            private static double[,] dey;
            private static double[,] dez;
            private static double[,] dfa;
            private static double[,] dfb;
            private static double[,] dfc;
            private static double[,] dfd;
            private static double[,] dfe;
            private static double[,] dff;
            private static double[,] dfg;
            private static double[,] dfh;
            private static double[,] dfi;
            private static double[,] dfj;
            private static double[,] dfk;
            private static double[,] dfl;
            private static double[,] dfm;
            private static double[,] dfn;
            private static double[,] dfo;
            private static double[,] dfp;
            private static double[,] dfq;
            private static double[,] dfr;

            /// <summary>
            /// Consulted by GetExtrapolatedLine for indices below its length; higher indices fall
            /// back to the inherited GetExtrapolatedLine.
            /// </summary>
            private static double[][,] ExtrapolatedLines;

            /// <summary>
            /// Read by GetLine and by TryGetByCoords. Its length fixes both the ratio count (Length
            /// - 2) and the two index arguments (Length - 2 and Length - 1), so its last two
            /// entries play the same role as in BaseNomogram.
            /// </summary>
            private static double[][,] Lines;

            /// <summary>
            /// Same lazy creation as BaseNomogram.Current: built on the first call and returned
            /// unchanged afterwards.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static ExtrapolatedNomogram Current()
            {
                if (Instance == null)
                {
                    Instance = new ExtrapolatedNomogram();
                }

                return Instance;
            }

            /// <summary>
            /// Overrides the inherited lookup only for indices this class holds tables for.
            /// GetLength(0) on a jagged array equals its Length. A negative index passes the check
            /// and then throws IndexOutOfRangeException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override double[,] GetExtrapolatedLine(int index)
            {
                if (index < ExtrapolatedLines.GetLength(0))
                {
                    return ExtrapolatedLines[index];
                }

                return base.GetExtrapolatedLine(index);
            }

            /// <summary>
            /// Unlike GetExtrapolatedLine there is no fallback: an index outside Lines throws
            /// IndexOutOfRangeException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override double[,] GetLine(int index)
            {
                return Lines[index];
            }

            /// <summary>
            /// Builds ratios 0.01, 0.02 and so on, one per entry of Lines ahead of the last two. It
            /// then runs the inherited TryGetValueByCoords with the last two entries as index
            /// arguments. Example: with eight entries in Lines the ratios run from 0.01 to 0.06 and
            /// the indices are 6 and 7.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool TryGetByCoords(double x, double y, out double value, out bool isExtrapolated)
            {
                // Allocated fresh on each call. If Lines held fewer than two entries the length
                // would be negative and the allocation would throw OverflowException.
                var ratios = new double[Lines.Length - 2];
                for (var i = 0; i < ratios.Length; i++)
                {
                    // Each step is multiplied rather than accumulated, so it carries a single
                    // rounding instead of a growing sum of them.
                    ratios[i] = (i + 1) * 0.01;
                }

                // Cleared for the same reason as in BaseNomogram: the shared instance would
                // otherwise carry a flag left by a prior lookup.
                IsExtrapolated = false;
                if (TryGetValueByCoords(ratios, Lines.Length - 2, Lines.Length - 1, x, y, out value))
                {
                    // Copied only after a successful lookup, so the caller sees the flag this call
                    // produced.
                    isExtrapolated = IsExtrapolated;
                    return true;
                }

                // On failure the method reports not extrapolated, regardless of what
                // IsExtrapolated holds.
                isExtrapolated = false;
                return false;
            }
        }
    }
}
