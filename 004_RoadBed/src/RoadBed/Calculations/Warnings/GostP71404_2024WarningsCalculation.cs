/*
 * Checks an already computed road construction against fixed rules and appends text warnings to
 * the shared CalculationResult; it adds no numeric results. DoCalculation reads the calculation
 * and construction options, the layer list, the traffic loading, the road bed type, the achieved
 * category and the safety factor from the result by key, so earlier calculations must have stored
 * them. Asphalt layer-count warnings are issued whenever layers exist. Every other check runs only
 * when the ShowWarnings option is set and a road bed type is stored. A missing optional value just
 * skips its checks, and the method returns true in every path.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Properties;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Warnings
{
    /// <summary>
    /// Проверяет конструкцию ДО по ГОСТ 71404-2024.
    /// </summary>
    public class GostP71404_2024WarningsCalculation : BaseCalculation
    {
        #region Конструктор

        /// <summary>
        /// Создаёт экземпляр калькулятора.
        /// </summary>
        /// <param name="manager">Диспетчер расчётов.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GostP71404_2024WarningsCalculation(CalculationManager manager) : base(manager)
        {
        }

        #endregion

        #region BaseCalculation

        /// <summary>
        /// Выполняет узко специализированный расчёт.
        /// </summary>
        /// <param name="result">Экземпляр результатов, куда следует добавить результаты расчётов.</param>
        /// <returns>true, если всё прошло успешно, false в противном случае.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCalculation(CalculationResult result)
        {
            CalculationOptions options;
            ConstructionOptions constructionOptions;
            IList<ConstructionLayer> layers;
            int asphaltLayers, i;
            ConstructionLayer layer;
            Loading loading;
            string loadFactorType;
            Category category;
            double loadFactor, wearValue;

            // Without both option sets there is nothing to check, so the method returns true with
            // no warnings instead of failing the calculation chain.
            if (!result.TryGetValue(CalculationKeys.CalculationOptions, out options) ||
                !result.TryGetValue(CalculationKeys.ConstructionOptions, out constructionOptions))
            {
                return true;
            }

            // A missing layer list is treated as null, which skips both the asphalt count just
            // below and the per-layer checks further down.
            if (!result.TryGetValue(CalculationKeys.Layers, out layers))
            {
                layers = null;
            }

            if (layers != null)
            {
                asphaltLayers = 0;

                for (i = 0; i < layers.Count; i++)
                {
                    layer = layers[i];

                    if (layer.Material is RoadBedAsphalt)
                    {
                        ++asphaltLayers;
                    }
                }

                // The two asphalt checks overlap: exactly two asphalt layers produce both
                // warnings, three or more produce only the second, and zero or one produce none.
                // This block does not depend on ShowWarnings.
                if (asphaltLayers == 2)
                {
                    result.AppendWarning(Resources.sCalculationGostP71404_2024AsphaltVSOLayer);
                }

                if (asphaltLayers >= 2)
                {
                    result.AppendWarning(Resources.sCalculationGostP71404_2024AsphaltMKoeff);
                }
            }

            // Everything below needs the ShowWarnings flag and a stored road bed type. The type
            // read here drives the loading, category and layer checks.
            if ((options & CalculationOptions.ShowWarnings) == CalculationOptions.ShowWarnings &&
                result.TryGetValue(CalculationKeys.RoadBedType, out RoadBedType roadBedType))
            {
                // The loading checks run only when a traffic accumulation loading is stored.
                if (result.TryGetValue(CalculationKeys.TrafficAccumulation, out loading))
                {
                    // Warns only when all three conditions hold: a reduction factor type is
                    // stored, it is the traffic-count type, and the accumulated loading is not the
                    // Count2016 loading.
                    if (result.TryGetValue(CalculationKeys.ReductionFactorType, out loadFactorType) &&
                        loadFactorType.Equals(GostP71404_2024CalculationEngine.ReductionFactorType.CvalueTrafficClounts) &&
                        !loading.Handle.Equals(GostP71404_2024CalculationEngine.Id.Count2016))
                    {
                        result.AppendWarning(Resources.sCalculationWariningReductionFactorLoadingMismatch);
                    }

                    // Because && binds tighter than ||, this warns for a Capital road bed with Q
                    // below 57.5, or for any road bed with Q below 50. Example: Capital with Q 55
                    // warns, Lightweight with Q 55 does not, and any type with Q 48 warns.
                    if (roadBedType == RoadBedType.Capital && loading.Q.CompareValue(57.5) < 0 ||
                        loading.Q.CompareValue(50.0) < 0)
                    {
                        result.AppendWarning(Resources.sCalculationWariningRoadbedLoadingMismatch);
                    }
                }

                // Both the achieved category and the safety factor must be stored. If either is
                // missing, only the category check is skipped; the wear and layer checks still
                // run.
                if (result.TryGetValue(CalculationKeys.AchievedCategory, out category) &&
                    result.TryGetValue(CalculationKeys.AchievedSafetyFactor, out loadFactor))
                {
                    // For each road bed type, a category is either not allowed at all and gets the
                    // road-bed mismatch warning, or it expects one exact safety factor and gets
                    // the safety mismatch warning when CompareValue reports any difference.
                    // Example: Capital with category II and factor 0.92 warns, because 0.95 is
                    // expected.
                    switch (roadBedType)
                    {
                        case RoadBedType.Capital:
                            switch (category)
                            {
                                case Category.I:
                                    if (loadFactor.CompareValue(0.98) != 0)
                                    {
                                        result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                                    }

                                    break;

                                case Category.II:
                                    if (loadFactor.CompareValue(0.95) != 0)
                                    {
                                        result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                                    }

                                    break;

                                case Category.III:
                                    if (loadFactor.CompareValue(0.92) != 0)
                                    {
                                        result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                                    }

                                    break;

                                case Category.IV:
                                    if (loadFactor.CompareValue(0.90) != 0)
                                    {
                                        result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                                    }

                                    break;

                                case Category.V:
                                    // Category V is not allowed with a Capital road bed, whatever
                                    // the safety factor.
                                    result.AppendWarning(Resources.sCalculationWarningCategoryRoadBedMismatch);
                                    break;
                            }
                            break;

                        case RoadBedType.Lightweight:
                            switch (category)
                            {
                                case Category.I:
                                case Category.II:
                                    result.AppendWarning(Resources.sCalculationWarningCategoryRoadBedMismatch);
                                    break;

                                case Category.III:
                                    if (loadFactor.CompareValue(0.90) != 0)
                                    {
                                        result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                                    }

                                    break;

                                case Category.IV:
                                    if (loadFactor.CompareValue(0.85) != 0)
                                    {
                                        result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                                    }

                                    break;

                                case Category.V:
                                    if (loadFactor.CompareValue(0.82) != 0)
                                    {
                                        result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                                    }

                                    break;
                            }
                            break;

                        // Transitional road beds accept only categories IV and V, with expected
                        // factors 0.82 and 0.65. A road bed type that matches no case here
                        // produces no category warning.
                        case RoadBedType.Transitional:
                            switch (category)
                            {
                                case Category.I:
                                case Category.II:
                                case Category.III:
                                    result.AppendWarning(Resources.sCalculationWarningCategoryRoadBedMismatch);
                                    break;

                                case Category.IV:
                                    if (loadFactor.CompareValue(0.82) != 0)
                                    {
                                        result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                                    }

                                    break;

                                case Category.V:
                                    if (loadFactor.CompareValue(0.65) != 0)
                                    {
                                        result.AppendWarning(Resources.sCalculationWarningCategorySafetyMismatch);
                                    }

                                    break;
                            }
                            break;
                    }
                }

                // The stored wear value defaults to 0.0 when absent. When CalculateWearValue is
                // set, the calculated value replaces it, again defaulting to 0.0.
                wearValue = result.GetValue(CalculationKeys.LentaConstructionWear, 0.0);

                if ((constructionOptions & ConstructionOptions.CalculateWearValue) == ConstructionOptions.CalculateWearValue)
                {
                    wearValue = result.GetValue(CalculationKeys.CalculatedLentaConstructionWear, 0.0);
                }

                // The wear-layer warning is given when UseWearLayers is set or the chosen wear
                // value equals zero, so a missing wear value also triggers it.
                if ((constructionOptions & ConstructionOptions.UseWearLayers) == ConstructionOptions.UseWearLayers ||
                    wearValue.CompareValue(0.0) == 0)
                {
                    result.AppendWarning(Resources.sCalculationWarningWearLayers);
                }

                // Minimum-thickness checks per layer, based on the layer's position in the list
                // and, for stone, the material of the following layer. Heights are compared
                // directly with the numbers in these checks, with no unit conversion.
                if (layers != null)
                {
                    for (i = 0; i < layers.Count; i++)
                    {
                        layer = layers[i];

                        if (layer.Material is RoadBedAsphalt)
                        {
                            // The first layer in the list has its own rules: asphalt there is
                            // flagged for a Transitional road bed and needs at least 4.0, while
                            // asphalt anywhere else needs 5.0. Example: a height of 4.5 passes at
                            // index 0 but warns at index 1.
                            if (i == 0)
                            {
                                if (roadBedType == RoadBedType.Transitional)
                                {
                                    result.AppendWarning(Resources.sCalculationWarningRoadBedTypeLayers);
                                }

                                if (layer.Height.CompareValue(4.0) < 0)
                                {
                                    result.AppendWarning(Resources.sCalculationWarningAsphaltHeightLessMinimal);
                                }
                            }
                            else
                            {
                                if (layer.Height.CompareValue(5.0) < 0)
                                {
                                    result.AppendWarning(Resources.sCalculationWarningAsphaltHeightLessMinimal);
                                }
                            }
                        }
                        else if (layer.Material is RoadBedStone stone)
                        {
                            // A stone layer first in the list is flagged for a Capital road bed,
                            // in the same way first-layer asphalt is flagged for a Transitional
                            // one.
                            if (i == 0 && roadBedType == RoadBedType.Capital)
                            {
                                result.AppendWarning(Resources.sCalculationWarningRoadBedTypeLayers);
                            }

                            // Stone of type Stone is checked only against the next layer: it needs
                            // at least 15.0 over not-linked ground and at least 8.0 over stone
                            // with the Fortified option. There is no check when it is the last
                            // layer or the next layer is any other material. Other stone types
                            // always need 8.0.
                            if (stone.StoneType == StoneType.Stone)
                            {
                                if (i < layers.Count - 1)
                                {
                                    ConstructionLayer bottom = layers[i + 1];

                                    if (bottom.Material is RoadBedNotLinkedGround)
                                    {
                                        if (layer.Height.CompareValue(15.0) < 0)
                                        {
                                            result.AppendWarning(Resources.sCalculationWarningStoneHeightLessMinimal);
                                        }
                                    }
                                    else if (bottom.Material is RoadBedStone bottomStone &&
                                        (bottomStone.Options & RoadBedStone.Option.Fortified) == RoadBedStone.Option.Fortified)
                                    {
                                        if (layer.Height.CompareValue(8.0) < 0)
                                        {
                                            result.AppendWarning(Resources.sCalculationWarningStoneHeightLessMinimal);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (layer.Height.CompareValue(8.0) < 0)
                                {
                                    result.AppendWarning(Resources.sCalculationWarningStoneHeightLessMinimal);
                                }
                            }
                        }
                        else if (layer.Material is RoadBedNotLinkedGround)
                        {
                            // A not-linked ground layer needs at least 20.0, except when it is the
                            // last layer in the list, which is never checked.
                            if (i < layers.Count - 1)
                            {
                                if (layer.Height.CompareValue(20.0) < 0)
                                {
                                    result.AppendWarning(Resources.sCalculationWarningSandHeightLessMinimal);
                                }
                            }
                        }
                    }
                }
            }

            // Warnings never fail the calculation; success is reported even when warnings were
            // appended.
            return true;
        }

        #endregion
    }
}
