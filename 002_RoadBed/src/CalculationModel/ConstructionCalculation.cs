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
        /// The "Layers" lists runs have read. ExecuteWithLayers leaves the override holding the
        /// "Layers" list it read before its run, and the editors then put a new list as "Layers":
        /// an override once read as "Layers" is no variant, and the stored layers are taken.
        /// </summary>
        private static readonly ConditionalWeakTable<object, object> storedLayers = new ConditionalWeakTable<object, object>();

        /// <summary>
        /// The layers the calculations of one run work on; null when the editors put none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IList<ConstructionLayer> GetLayers(CalculationResult result)
        {
            IList<ConstructionLayer> layers, stored;
            object seen;
            if (result.TryGetValue<IList<ConstructionLayer>>("Layers", out stored))
                storedLayers.GetValue(stored, key => key);
            if (result.TryGetValue<IList<ConstructionLayer>>(RoadBed.Common.cOverrideLayers, out layers) && !storedLayers.TryGetValue(layers, out seen))
                return layers;
            if (stored != null)
                return stored;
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
