using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Drainage
{
    /// <summary>
    /// Lag check. The subclass names the calculator and narrows when the check is needed; the run
    /// itself is DrainingFlow's, under the LAG_* keys (which have no saturation-thickness key).
    /// </summary>
    public abstract class LagCalculation : BaseCalculation
    {
        /// <summary>
        /// With Hnas null, Calculate still computes the saturation thickness and adds it into hdr,
        /// but does not store it.
        /// </summary>
        private static readonly DrainingFlow.Keys keys = new DrainingFlow.Keys
        {
            Done = RoadBedConsts.LAG_CALCULATION_DONE,
            NotNeeded = RoadBedConsts.CONDITION_LAG_NOT_NEEDED,
            Q = RoadBedConsts.LAG_Q,
            PikeFactor = RoadBedConsts.LAG_PIKE_FACTOR,
            HydrologicalSuppliesFactor = RoadBedConsts.LAG_HYDROLOGICAL_SUPPLIES_FACTOR,
            ReducingFlowFactor = RoadBedConsts.LAG_REDUCING_FLOW_FACTOR,
            WaterAccumulationFactor = RoadBedConsts.LAG_WATER_ACCUMULATION_FACTOR,
            QResult = RoadBedConsts.LAG_Q_RESULT,
            Hnas = null,
            Hzap = RoadBedConsts.LAG_HZAP,
            Hdr = RoadBedConsts.LAG_HDR,
            SandHeight = RoadBedConsts.LAG_SAND_HEIGHT
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LagCalculation(CalculationManager manager)
            : base(manager)
        {
        }

        /// <summary>
        /// This is called only when IsNeeded returns true.
        /// </summary>
        protected abstract DrainingCalculator CreateCalculator();

        /// <summary>
        /// The check is asked for by the drainage type of the construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
        {
            // Unlike DrainageCalculation.IsNeeded, this gets no TerraType, so an override cannot
            // narrow by terrain.
            return drainageType == DrainageType.Lag;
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

            // When the check is not needed, NotNeeded is recorded and the run counts as passed.
            if (!IsNeeded(calculationType, options, drainageType, zone, layers))
            {
                result.AppendValue(keys.NotNeeded, true);
                return true;
            }

            // true means the lag check runs with an underdrain, passed on to calculator.Q; the
            // drainage check passes false.
            return DrainingFlow.Calculate(result, CreateCalculator(), keys, true, zone, terraType, layers);
        }
    }
}
