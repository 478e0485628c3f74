using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Drainage
{
    /// <summary>
    /// Trench (drainage layer with an underdrain) check. The subclass names the calculator and
    /// narrows when the check is needed; the run itself is DrainingFlow's, under the TRENCH_* keys.
    /// </summary>
    public abstract class TrenchCalculation : BaseCalculation
    {
        /// <summary>
        /// The key set is static and shared by every subclass, so all trench checks report under
        /// the same TRENCH_* names.
        /// </summary>
        private static readonly DrainingFlow.Keys keys = new DrainingFlow.Keys
        {
            Done = RoadBedConsts.TRENCH_CALCULATION_DONE,
            NotNeeded = RoadBedConsts.CONDITION_TRENCH_NOT_NEEDED,
            Q = RoadBedConsts.TRENCH_Q,
            PikeFactor = RoadBedConsts.TRENCH_PIKE_FACTOR,
            HydrologicalSuppliesFactor = RoadBedConsts.TRENCH_HYDROLOGICAL_SUPPLIES_FACTOR,
            ReducingFlowFactor = RoadBedConsts.TRENCH_REDUCING_FLOW_FACTOR,
            WaterAccumulationFactor = RoadBedConsts.TRENCH_WATER_ACCUMULATION_FACTOR,
            QResult = RoadBedConsts.TRENCH_Q_RESULT,
            Hnas = RoadBedConsts.TRENCH_HNAS,
            Hzap = RoadBedConsts.TRENCH_HZAP,
            Hdr = RoadBedConsts.TRENCH_HDR,
            SandHeight = RoadBedConsts.TRENCH_SAND_HEIGHT
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TrenchCalculation(CalculationManager manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Called at most once per run, and only after the common read succeeded and IsNeeded
        /// returned true.
        /// </summary>
        protected abstract DrainingCalculator CreateCalculator();

        /// <summary>
        /// The check is asked for by the drainage type of the construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
        {
            // The base ignores every other argument. Overrides may narrow the check further with
            // them.
            return drainageType == DrainageType.Trench;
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
            // If the common inputs can't be read, the run fails before IsNeeded or the calculator
            // is reached.
            if (!DrainingFlow.ReadCommon(result, out calculationType, out options, out drainageType, out zone, out terraType, out layers))
                return false;

            if (!IsNeeded(calculationType, options, drainageType, zone, layers))
            {
                // A check that isn't needed still counts as success. Only the NotNeeded flag is
                // written, and no other TRENCH_* key.
                result.AppendValue(keys.NotNeeded, true);
                return true;
            }

            return DrainingFlow.Calculate(result, CreateCalculator(), keys, true, zone, terraType, layers);
        }
    }
}
