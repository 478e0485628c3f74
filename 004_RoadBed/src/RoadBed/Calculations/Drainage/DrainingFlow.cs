using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Properties;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Drainage
{
    /// <summary>
    /// The common run of the drainage, trench and lag checks (DrainageCalculation,
    /// TrenchCalculation, LagCalculation): the calculator's factors give the design inflow
    /// qr = q * Kp * Kg * Kr * Kv / 1000, the saturation thickness (SaturationThickness, with its
    /// arguments in the order of DrainingCalculation.SaturationThickness) plus the stock thickness
    /// of the sand layer give the required height hdr (cm), and the check holds when the drainage
    /// layer is at least that high. Inputs are read under the plain keys 002 writes into GeneralCalculation (CalculationKeys, "Zone",
    /// "DrainageType", "calculationType", "ArrangementsType", and "MaterialParameters" from 002's
    /// MaterialParametersCalculation), the rest and all outputs under RoadBedConsts.
    /// </summary>
    internal static class DrainingFlow
    {
        /// <summary>
        /// Result keys of one check (RoadBedConsts.DRAINAGE_*, TRENCH_*, LAG_*).
        /// </summary>
        internal sealed class Keys
        {
            public string Done;
            public string NotNeeded;
            public string Q;
            public string PikeFactor;
            public string HydrologicalSuppliesFactor;
            public string ReducingFlowFactor;
            public string WaterAccumulationFactor;
            public string QResult;
            public string Hnas;
            public string Hzap;
            public string Hdr;
            public string SandHeight;
        }

        /// <summary>
        /// A missing input is reported by its key on the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryRead<T>(CalculationResult result, string key, out T value)
        {
            if (result.TryGetValue(key, out value))
                return true;

            result.AppendError(key);
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadCommon(CalculationResult result, out CalculationType calculationType, out ConstructionOptions options,
            out DrainageType drainageType, out Zone zone, out TerraType terraType, out IList<MaterialParametersLayer> layers)
        {
            calculationType = result.GetValue("calculationType", default(CalculationType));
            options = result.GetValue(CalculationKeys.ConstructionOptions, default(ConstructionOptions));
            terraType = default(TerraType);
            zone = default(Zone);
            drainageType = default(DrainageType);
            if (!result.TryGetValue("MaterialParameters", out layers) || layers.Count < 2)
            {
                result.AppendError(Resources.sCalculationErrorConstruction);
                return false;
            }

            return TryRead(result, "DrainageType", out drainageType)
                && TryRead(result, "Zone", out zone)
                && TryRead(result, RoadBedConsts.TERRA_TYPE, out terraType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Calculate(CalculationResult result, DrainingCalculator calculator, Keys keys, bool hasUnderdrain,
            Zone zone, TerraType terraType, IList<MaterialParametersLayer> layers)
        {
            // The ground is the bottom layer; the drainage layer is the sand layer nearest above it.
            RoadBedLinkedGround ground = layers[layers.Count - 1].Material as RoadBedLinkedGround;
            MaterialParametersLayer sandLayer = null;
            for (int i = layers.Count - 2; i >= 0 && sandLayer == null; i--)
            {
                if (layers[i].Material is RoadBedNotLinkedGround)
                    sandLayer = layers[i];
            }

            if (ground == null || sandLayer == null)
            {
                result.AppendError(Resources.sCalculationErrorConstruction);
                return false;
            }

            Category category;
            if (!result.TryGetValue(CalculationKeys.AchievedCategory, out category))
            {
                result.AppendError(Resources.sCalculationErrorCategory);
                return false;
            }

            CalculationOptions calculationOptions;
            if (!result.TryGetValue(CalculationKeys.CalculationOptions, out calculationOptions))
            {
                result.AppendError(Resources.sCalculationErrorCalculationOptions);
                return false;
            }

            double moundElevation, filtrationFactor, filtrationLength;
            if (!TryRead(result, RoadBedConsts.MOUND_ELEVATION, out moundElevation)
                || !TryRead(result, RoadBedConsts.FILTRATION_FACTOR, out filtrationFactor)
                || !TryRead(result, RoadBedConsts.FILTRATION_LENGTH, out filtrationLength))
                return false;

            ArrangementsType arrangements = result.GetValue("ArrangementsType", default(ArrangementsType));
            double gradeAbove = result.GetValue(RoadBedConsts.ABOVE_FRACTURE_GRADE, 0.0);
            double gradeBelow = result.GetValue(RoadBedConsts.BELOW_FRACTURE_GRADE, 0.0);
            double delayTime = result.GetValue(RoadBedConsts.DELAY_TIME, 0.0);
            double sponginessFactor = result.GetValue(RoadBedConsts.SPONGINESS_FACTOR, 0.0);
            double blanketGrade = result.GetValue(RoadBedConsts.DRAINAGE_BLANKET_GRADE, 0.0);
            double trenchWidth = result.GetValue(RoadBedConsts.TRENCH_WIDTH, 0.0);
            double pipeHeight = result.GetValue(RoadBedConsts.PIPE_HEIGHT, 0.0);
            double pipeDiameter = result.GetValue(RoadBedConsts.PIPE_DIAMETER, 0.0);
            double beta = result.GetValue(RoadBedConsts.TRENCH_BETA1, 1.0);

            LinkedGroundType groundType = ground.GroundType;
            double q = calculator.Q(groundType, zone, terraType, moundElevation, hasUnderdrain);
            double pikeFactor = calculator.PikeFactor(groundType, zone, terraType);
            double hydrologicalFactor = calculator.HydrologicalSuppliesFactor(groundType, zone, terraType, category);
            double reducingFactor = calculator.ReducingFlowFactor(calculationOptions, zone, groundType, terraType, arrangements);
            string title;
            double waterFactor = calculator.WaterAccumulationFactor(gradeAbove, gradeBelow, filtrationFactor, delayTime, sponginessFactor, out title);
            if (!string.IsNullOrEmpty(title))
                result.AppendWarning(title);

            double qr = q * pikeFactor * hydrologicalFactor * reducingFactor * waterFactor / 1000.0;
            double hzap = calculator.StockThickness(((RoadBedNotLinkedGround)sandLayer.Material).GroundType);
            double hnas = calculator.SaturationThickness(qr, hzap, filtrationLength, blanketGrade, trenchWidth, pipeHeight,
                pipeDiameter, beta, filtrationFactor);
            // hnas and hzap are in metres, layer heights and hdr in centimetres.
            double hdr = (hnas + hzap) * 100.0;
            bool done = ValueConverter.CompareValue(sandLayer.Height, hdr) >= 0;

            result.AppendValue(keys.Q, q);
            result.AppendValue(keys.PikeFactor, pikeFactor);
            result.AppendValue(keys.HydrologicalSuppliesFactor, hydrologicalFactor);
            result.AppendValue(keys.ReducingFlowFactor, reducingFactor);
            result.AppendValue(keys.WaterAccumulationFactor, waterFactor);
            result.AppendValue(keys.QResult, qr);
            result.AppendValue(keys.Hzap, hzap);
            if (keys.Hnas != null)
                result.AppendValue(keys.Hnas, hnas);
            result.AppendValue(keys.Hdr, hdr);
            result.AppendValue(keys.SandHeight, sandLayer.Height);
            result.AppendValue(keys.Done, done);
            return done;
        }
    }
}
