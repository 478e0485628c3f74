using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;

namespace CalculationModel
{
    /// <summary>
    /// Construction calculation the documents register as "ConstructionCalculation" (no file held
    /// it). It takes the layers the editors put on the general calculation ("OverrideLayers" while
    /// PavementUtilities.ExecuteWithLayers tries a variant, else "Layers" or "ConstructionLayers"), hands them on as
    /// "ConstructionLayers" and gives the construction type ConstructionEditorForm reads: rigid
    /// when a layer is of cement concrete, otherwise flexible.
    /// </summary>
    internal class ConstructionCalculation : RoadBed.FoundationClasses.Calculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstructionCalculation(CalculationManager manager)
            : base(manager)
        {
        }

        /// <summary>
        /// The layers the calculations of one run work on; null when the editors put none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IList<ConstructionLayer> GetLayers(CalculationResult result)
        {
            IList<ConstructionLayer> layers;
            if (result.TryGetValue<IList<ConstructionLayer>>(RoadBed.Common.cOverrideLayers, out layers) && layers != null)
                return layers;
            if (result.TryGetValue<IList<ConstructionLayer>>("Layers", out layers))
                return layers;
            // FrameStore and ConstructionEditor3 put them as "ConstructionLayers".
            if (result.TryGetValue<IList<ConstructionLayer>>("ConstructionLayers", out layers))
                return layers;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCalculation(CalculationResult result)
        {
            IList<ConstructionLayer> layers = GetLayers(result);
            if (layers == null || layers.Count == 0)
            {
                result.AppendError(RoadBed.Properties.Resources.sConstructionNotExist);
                return false;
            }

            ConstructionType type = ConstructionType.Flexible;
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i].Material is RoadBedConcrete || layers[i].Material is RoadbedReinforcedConcrete)
                    type = ConstructionType.Rigid;
            }

            result.AppendValue("ConstructionLayers", layers);
            result.AppendValue(RoadBed.Common.cConstruction, type);
            return true;
        }
    }
}
