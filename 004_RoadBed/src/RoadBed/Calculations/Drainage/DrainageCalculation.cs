using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Drainage
{
    /// <summary>
    /// Drainage-layer check. The subclass names the calculator and narrows when the check is
    /// needed; the run itself is DrainingFlow's, under the DRAINAGE_* keys.
    /// </summary>
    public abstract class DrainageCalculation : BaseCalculation
    {
        /// <summary>
        /// Every key is set here, Hnas included, so the drainage check stores the saturation
        /// thickness; the lag check does not.
        /// </summary>
        private static readonly DrainingFlow.Keys keys = new DrainingFlow.Keys
        {
            Done = RoadBedConsts.DRAINAGE_CALCULATION_DONE,
            NotNeeded = RoadBedConsts.CONDITION_DRAINAGE_NOT_NEEDED,
            Q = RoadBedConsts.DRAINAGE_Q,
            PikeFactor = RoadBedConsts.DRAINAGE_PIKE_FACTOR,
            HydrologicalSuppliesFactor = RoadBedConsts.DRAINAGE_HYDROLOGICAL_SUPPLIES_FACTOR,
            ReducingFlowFactor = RoadBedConsts.DRAINAGE_REDUCING_FLOW_FACTOR,
            WaterAccumulationFactor = RoadBedConsts.DRAINAGE_WATER_ACCUMULATION_FACTOR,
            QResult = RoadBedConsts.DRAINAGE_Q_RESULT,
            Hnas = RoadBedConsts.DRAINAGE_HNAS,
            Hzap = RoadBedConsts.DRAINAGE_HZAP,
            Hdr = RoadBedConsts.DRAINAGE_HDR,
            SandHeight = RoadBedConsts.DRAINAGE_SAND_HEIGHT
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DrainageCalculation(CalculationManager manager)
            : base(manager)
        {
        }

        /// <summary>
        /// This is called once per run, and only when IsNeeded returns true.
        /// </summary>
        protected abstract DrainingCalculator CreateCalculator();

        /// <summary>
        /// The check is asked for by the drainage type of the construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, TerraType terraType, IList<MaterialParametersLayer> layers)
        {
            // A subclass may narrow this by zone, terrain or layers. A false result records
            // NotNeeded, and the run counts as passed.
            return drainageType == DrainageType.Drainage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCalculation(CalculationResult result)
        {
            CalculationType calculationType;
            ConstructionOptions options;
            DrainageType drainageType;
            Zone zone;
            TerraType terraType;
            IList<MaterialParametersLayer> layers;
            if (!DrainingFlow.ReadCommon(result, out calculationType, out options, out drainageType, out zone, out terraType, out layers))
                return false;

            // The inputs are read before this check. A missing input therefore fails the run even
            // when the check would not be needed.
            if (!IsNeeded(calculationType, options, drainageType, zone, terraType, layers))
            {
                result.AppendValue(keys.NotNeeded, true);
                return true;
            }

            // false means no underdrain; it is passed on to calculator.Q.
            return DrainingFlow.Calculate(result, CreateCalculator(), keys, false, zone, terraType, layers);
        }
    }
}
