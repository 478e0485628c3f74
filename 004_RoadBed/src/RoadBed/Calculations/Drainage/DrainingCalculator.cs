/*
 * Declares the drainage calculations a concrete calculator must supply: lookup factors chosen by
 * ground type, zone, terrain type and category, and numeric formulas for layer thicknesses, flow
 * and water build-up. It has no state or code of its own. DrainageFactorCalculator overrides every
 * member listed here.
 */
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Drainage
{
    public abstract class DrainingCalculator
    {
        public abstract double PikeFactor(LinkedGroundType groundType, Zone roadBedZone, TerraType terraType);

        public abstract double HydrologicalSuppliesFactor(
            LinkedGroundType groundType,
            Zone roadBedZone,
            TerraType terraType,
            Category category);

        public abstract double PoreFillingFactor(Zone roadBedZone, double ramp, double slopeDestiny);

        public abstract double Q(
            LinkedGroundType groundType,
            Zone roadBedZone,
            TerraType terraType,
            double ramp,
            bool hasUnderdrain);

        public abstract double Qgeneral(LinkedGroundType groundType, Zone roadBedZone, TerraType terraType, double ramp);

        public abstract double ReducingFlowFactor(
            CalculationOptions options,
            Zone roadBedZone,
            LinkedGroundType groundType,
            TerraType terraType,
            ArrangementsType arrangements);

        public abstract double SaturationThickness(double ia, double ri, double qs, double skos, double banq, double rt, double sub, double lnat, double nar);

        public abstract double FullThickness(NotLinkedGroundType type, double petr, double lz, double la, double lt);

        public abstract double StockThickness(NotLinkedGroundType ground);

        /// <summary>
        /// Besides the factor, implementations hand back a caption through title;
        /// DrainageFactorCalculator leaves it empty unless its ratio lookup extrapolated.
        /// </summary>
        public abstract double WaterAccumulationFactor(double mossSuchest, double dopmoss, double petrIice, double hDstJel, double alpha, out string title);

        public abstract double CalculateHdr(Zone roadBedZone, double intensity, double ramp, double q, double porosity);
    }
}
