using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Materials;

namespace CalculationModel
{
    /// <summary>
    /// Material parameters calculation the documents register as "MaterialParametersCalculation"
    /// (FrameStore runs it as "MaterialsCalculation"; no file held it). For each layer of the run
    /// it gives a MaterialParametersLayer with the material's values under the numbers the
    /// material wrappers and reports read (0 Edeflect, 1 Ebend, 2 Edispl, 3 Estatic, 4 Gamma,
    /// 5 Phi, 6 Cn, 7 Phi static, 8 Cn static, 9 W, 10 M, 11 Alpha, 12 R0, 13 Btb, 14 price,
    /// 26 Edeform). Grounds, whose values are tables, give their simple values. The list goes to
    /// the result as "MaterialParameters" (ConstructionEditorForm) and "MaterialParametersLayers"
    /// (FrameStore).
    /// </summary>
    internal class MaterialParametersCalculation : RoadBed.FoundationClasses.Calculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialParametersCalculation(CalculationManager manager)
            : base(manager)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCalculation(CalculationResult result)
        {
            IList<ConstructionLayer> layers = ConstructionCalculation.GetLayers(result);
            if (layers == null || layers.Count == 0)
            {
                result.AppendError(RoadBed.Properties.Resources.sConstructionNotExist);
                return false;
            }

            List<MaterialParametersLayer> parameters = new List<MaterialParametersLayer>(layers.Count);
            for (int i = 0; i < layers.Count; i++)
            {
                MaterialParametersLayer layer = new MaterialParametersLayer(layers[i]);
                Material material = layers[i].Material;
                if (material != null)
                {
                    layer.AppendValue(0, material.Edeflect);
                    layer.AppendValue(1, GetEbend(material));
                    layer.AppendValue(2, material.Edispl);
                    layer.AppendValue(3, material.Estatic);
                    layer.AppendValue(4, material.Gamma);
                    layer.AppendValue(5, material.SimplePhi);
                    layer.AppendValue(6, material.SimpleCn);
                    layer.AppendValue(7, material.Phi_static);
                    layer.AppendValue(8, material.Cn_static);
                    layer.AppendValue(9, material.SimpleWtab);
                    layer.AppendValue(10, material.M);
                    layer.AppendValue(11, material.Alpha);
                    layer.AppendValue(12, material.R0);
                    layer.AppendValue(13, material.Btb);
                    layer.AppendValue(26, material is RoadBedStone ? ((RoadBedStone)material).Edeform : material.CustomEdeform);
                }
                layer.AppendValue(14, layers[i].FullPrice);
                parameters.Add(layer);
            }

            result.AppendValue("MaterialParameters", parameters);
            result.AppendValue("MaterialParametersLayers", parameters);
            return true;
        }

        /// <summary>
        /// The bending modulus of the kinds that hold one; grounds give their simple value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double GetEbend(Material material)
        {
            if (material is RoadBedAsphalt) return ((RoadBedAsphalt)material).Ebend;
            if (material is RoadBedConcrete) return ((RoadBedConcrete)material).Ebend;
            if (material is RoadBedGeosynthetics) return ((RoadBedGeosynthetics)material).Ebend;
            if (material is RoadBedStone) return ((RoadBedStone)material).Ebend;
            if (material is RoadbedPCP) return ((RoadbedPCP)material).Ebend;
            if (material is RoadbedReinforcedConcrete) return ((RoadbedReinforcedConcrete)material).Ebend;
            if (material is RoadBedNotLinkedGround) return ((RoadBedNotLinkedGround)material).Ebend;
            return material.SimpleEbend;
        }
    }
}
